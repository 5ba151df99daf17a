/*
 * Maps the KontaktpersonHelsepersonell element for XML serialization, holding a
 * HealthcareProfessional under the element name Kontaktperson and a free-text Merknad. The
 * serializer reads and writes only the public __ fields. The XmlIgnore HealthcareProfessional
 * property and CreateHealthcareProfessional let library code that works through
 * IHealthcareProfessionalParent create, read and attach the contact without knowing the concrete
 * Felleskomponent1 type.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
	[System.Serializable()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName="KontaktpersonHelsepersonell", IsNullable=false)]
	public class KontaktpersonHelsepersonell: 
		Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IHealthcareProfessionalParent
	{

		#region Fields
		/// <summary>
		/// IsNullable=false makes the serializer leave the element out when the field is null
		/// rather than write a nil element, and Form=Qualified writes it namespace-qualified.
		/// </summary>
		[System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional), ElementName="Kontaktperson", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional __Kontaktperson = null;
		[System.Xml.Serialization.XmlElement(ElementName="Merknad", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		public string __Merknad = null;
		#endregion

		#region HealthcareProfessionalParent members

		///<summary>
		///Sets and gets the HealthCareProfessional property. This object is used internally by the library.
		///</summary>
		[System.Xml.Serialization.XmlIgnore()]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IHealthcareProfessional HealthcareProfessional
		{
			get
			{
				return __Kontaktperson;
			} 
			set 
			{
				// A concrete HealthcareProfessional, or null, is stored as is; null clears the
				// contact so it is not serialized.
				if(value is Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional || value == null){
					__Kontaktperson = value as Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional;
				}else{
					// Any other implementation must also implement IConvertToType; its
					// ConvertToType result is cast to the concrete class before storing, so the
					// field keeps the type the serializer expects.
					__Kontaktperson = (Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional)(value as Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces.IConvertToType).ConvertToType<Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional>();
				}
			}
		}

		///<summary>
		///Creates an object instance of the HealthcareProfessional class.
		///</summary>
		///<returns>
		///An object instance of mesage element class.
		///</returns>
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IHealthcareProfessional CreateHealthcareProfessional()
		{
			// Returns a new, empty instance without attaching it; assign it through
			// HealthcareProfessional to have it serialized.
			return new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional();
		}
		#endregion
	}
}
