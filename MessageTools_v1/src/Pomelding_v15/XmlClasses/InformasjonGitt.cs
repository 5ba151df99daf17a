/*
 * Describes one act of giving information: its type, a free-text description, whether it was oral,
 * the date, who received it and which health professional gave it. These are stored in public
 * fields that XmlSerializer writes, and code reaches them through XmlIgnore properties. The
 * interface-typed Person and HealthcareProfessional properties share their fields with
 * InformasjonGittTil and InformasjonGittAv. The oral flag and the date are value types paired with
 * Specified flags, and each is written only while its flag is true. Within this class, only the
 * setters of MuntligInformasjon, InformasjonGittDato and InformasjonGittDatoUtc set those flags.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	/// <summary>
	/// Informasjon om informasjonsutveksling.
	/// </summary>
	[System.Serializable()]
	[System.Xml.Serialization.XmlRootAttribute("InformasjonGitt", IsNullable=false)]
	public class InformasjonGitt : 
		Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IPersonParent, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IHealthcareProfessionalParent
	{
        /// <summary>
        /// Hva slags type informasjon.
        /// </summary>
		[System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName="TypeInformasjon", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __TypeInformasjon;

        /// <summary>
        /// Ev. beskrivelse istedenfor eller i tillegg til diagnosekode.
        /// </summary>
		[System.Xml.Serialization.XmlElementAttribute(ElementName="BeskrivelseInformasjon", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __BeskrivelseInformasjon;
		
        /// <summary>
        /// Indikerer at informasjonen er gitt på muntlig måte.
        /// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="MuntligInformasjon", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
		public bool __MuntligInformasjon;

        /// <summary>
        /// Indikerer at informasjonen er gitt på muntlig måte.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.Boolean __MuntligInformasjonSpecified;

		/// <summary>
		/// Hvem informasjonen ble gitt til.
		/// </summary>
		[System.Xml.Serialization.XmlElement(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person), ElementName="InformasjonGittTil", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person __InformasjonGittTil;
		
        /// <summary>
        /// Dato og evt. tid på informasjonen.
        /// </summary>
		[System.Xml.Serialization.XmlElementAttribute(ElementName="InformasjonGittDato", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.DateTime __InformasjonGittDato;

        /// <summary>
        /// Dato og evt. tid på informasjonen.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.Boolean __InformasjonGittDatoSpecified;
		
        /// <summary>
        /// Hvem som har gitt informasjonen.
        /// </summary>
		[System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional), ElementName="InformasjonGittAv", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional __InformasjonGittAv;


        /// <summary>
        /// Hvem informasjonen ble gitt til.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IPerson Person
        {
            get
            {
                // Returns the stored field without creating one, so null comes back until a person
                // is set; InformasjonGittTil reads the same field but fills it.
                return __InformasjonGittTil;
            }
            set
            {
                // A Person or null is stored directly. Any other IPerson must also implement
                // IConvertToType, or the cast throws InvalidCastException. What is stored is the
                // result of ConvertToType, not the object passed in.
                if (value == null || value is Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person)
                    __InformasjonGittTil = value as Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person;
                else
                    __InformasjonGittTil = ((Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces.IConvertToType)value).ConvertToType<Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person>();
            }
        }
        /// <summary>
        /// Create new sub element Person.
        /// </summary>
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IPerson CreatePerson()
        {
            // Returns a new Person that is not stored here; the caller must assign it through
            // Person or InformasjonGittTil for it to be serialized.
            return new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person();
        }

        /// <summary>
        /// Hvem som har gitt informasjonen.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IHealthcareProfessional HealthcareProfessional
        {
            get
            {
                return __InformasjonGittAv;
            }
            set
            {
                // Same rule as the Person setter: a HealthcareProfessional or null is kept as
                // given. Anything else is cast to IConvertToType, which throws if the value lacks
                // that interface, and the converted result is stored.
                if (value == null || value is Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional)
                    __InformasjonGittAv = value as Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional;
                else
                    __InformasjonGittAv = ((Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces.IConvertToType)value).ConvertToType<Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional>();
            }
        }
        /// <summary>
        /// Create new sub element HealthcareProfessional.
        /// </summary>
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IHealthcareProfessional CreateHealthcareProfessional()
        {
            // The new object is not attached; assign it to HealthcareProfessional to have it
            // serialized.
            return new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional();
        }

        /// <summary>
        /// Hva slags type informasjon.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV TypeInformasjon
		{
			get
			{
				// Creating an empty CV on first read means that merely reading this property adds
				// a TypeInformasjon element to the output.
				if( __TypeInformasjon == null )
				{
					__TypeInformasjon = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV();
				}
				return __TypeInformasjon;
			}
			
			set
			{
				__TypeInformasjon = value;
			}
		}
		
        /// <summary>
        /// Ev. beskrivelse istedenfor eller i tillegg til diagnosekode.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public string BeskrivelseInformasjon
		{
			get
			{
				// No default is created: null leaves the BeskrivelseInformasjon element out, since
				// the field is marked not nullable.
				return __BeskrivelseInformasjon;
			}
			
			set
			{
				__BeskrivelseInformasjon = value;
			}
		}
		
        /// <summary>
        /// Indikerer at informasjonen er gitt på muntlig måte.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public bool MuntligInformasjon
		{
			get
			{
				// Returns false both when the information was not oral and when nothing was set;
				// __MuntligInformasjonSpecified tells the two apart.
				return __MuntligInformasjon;
			}
			set
			{				
				__MuntligInformasjon = value;
				// Marks the value for output even when it is false; without this line
				// XmlSerializer would omit MuntligInformasjon entirely.
				__MuntligInformasjonSpecified = true;
			}
		}

		/// <summary>
		/// Hvem informasjonen ble gitt til.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person InformasjonGittTil
		{
			get
			{
				// Reading this getter stores a new empty Person, which afterwards also shows
				// through Person and is serialized as InformasjonGittTil.
				if( __InformasjonGittTil == null )
				{
					__InformasjonGittTil = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person();
				}
				return __InformasjonGittTil;
			}
			
			set
			{
				__InformasjonGittTil = value;
			}
		}
		
        /// <summary>
        /// Dato og evt. tid på informasjonen.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public System.DateTime InformasjonGittDato
		{
			get
			{
				// Before any set this holds the construction time, yet nothing is written because
				// the Specified flag is still false.
				return __InformasjonGittDato;
			}
			set
			{				
				__InformasjonGittDato = value;
				// Only the date part reaches the XML, because the field's DataType is date; the
				// time of day is dropped on output.
				__InformasjonGittDatoSpecified = true;
			}
		}
		
        /// <summary>
        /// Dato og evt. tid på informasjonen.
        /// </summary>
		/// <summary>Gets or sets the value as UTC time.</summary> 
		[System.Xml.Serialization.XmlIgnore()]
		public System.DateTime InformasjonGittDatoUtc
		{
			get
			{
				// ToUniversalTime treats a value of Kind Local or Unspecified as local time; a
				// value already of Kind Utc is returned unchanged.
				return __InformasjonGittDato.ToUniversalTime();
			}
			set
			{
				// The input is stored as local time, and only its date is written, so the day can
				// shift. In a zone two hours ahead of UTC, 23:30 UTC becomes 01:30 local on the
				// next day, and that next date is what gets serialized. A value of Kind
				// Unspecified is treated as UTC here.
				__InformasjonGittDato = value.ToLocalTime();
				__InformasjonGittDatoSpecified = true;
			}
		}
		
        /// <summary>
        /// Hvem som har gitt informasjonen.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional InformasjonGittAv
		{
			get
			{
				// As with InformasjonGittTil, reading creates an empty HealthcareProfessional.
				// HealthcareProfessional then also returns it, and it is serialized as
				// InformasjonGittAv.
				if( __InformasjonGittAv == null )
				{
					__InformasjonGittAv = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional();
				}
				return __InformasjonGittAv;
			}
			
			set
			{
				__InformasjonGittAv = value;
			}
		}



		public InformasjonGitt()
		{
			// Gives the date a current default without setting __InformasjonGittDatoSpecified. A
			// fresh object therefore serializes with no date until one of the date setters runs.
			__InformasjonGittDato = System.DateTime.Now; 
		}
	}
}
