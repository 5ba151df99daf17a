/*
 * Holds a contact person among healthcare professionals, with a remark, for XML serialization. The
 * contact is stored once, in the __Kontaktperson field. It is reached through two properties: the
 * interface-typed HealthcareProfessional for generic code and the concrete Kontaktperson. Both
 * read and write that same field, but only Kontaktperson creates an empty instance when none is
 * set, so the interface getter can return null.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	/// <summary>
	/// Element som strukturerer opplysninger om den primærhelsetjenestens kontakt med pasienten eller pasientens pårørende i kommunen. kan også brukes om kontakten med pasient, pasientens pårørende eller helsepers
	/// </summary>
	[Serializable()]
	[XmlRoot("KontaktpersonHelsepersonell", IsNullable=false)]
	public class KontaktpersonHelsepersonell : Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IHealthcareProfessionalParent
	{
		#region Variables
		[XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional), ElementName="Kontaktperson", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional __Kontaktperson;
		[XmlElement(ElementName="Merknad", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Merknad;
		#endregion Variables

		#region IHealthcareProfessional interface implementation code
		[XmlIgnore]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IHealthcareProfessional HealthcareProfessional
		{
			get { return this.__Kontaktperson; }
			set
			{
				// A value that already is the concrete HealthcareProfessional, or is null, is
				// stored as it is. Any other implementation is cast to IConvertToType and asked to
				// convert itself, so a value that does not implement that interface raises
				// InvalidCastException at the cast.
				if ((value as Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional) != null || (value == null))
					this.__Kontaktperson = value as Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional;
				else
				{
					Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces.IConvertToType conv = (Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces.IConvertToType)value;
					__Kontaktperson = conv.ConvertToType<Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional>();
				}
			}
		}

		/// <summary>
		/// Lets code that only knows the interface get a new concrete instance. The instance is not
		/// stored, so the caller must assign it through HealthcareProfessional or Kontaktperson
		/// before it is serialized.
		/// </summary>
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IHealthcareProfessional CreateHealthcareProfessional()
		{
			return new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional();
		}

		#endregion IHealthcareProfessional interface implementation code

		#region Properties
		[XmlIgnore]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional Kontaktperson
		{
			get
			{
				// Because of this lazy creation, reading the property once is enough to make an
				// empty Kontaktperson element appear when the object is serialized.
				if (__Kontaktperson == null)
					__Kontaktperson = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional();
				return __Kontaktperson;
			}
			set { __Kontaktperson = value; }
		}
		[XmlIgnore]
		public string Merknad
		{
			get { return __Merknad; }
			set { __Merknad = value; }
		}
		#endregion Properties
	}
}
