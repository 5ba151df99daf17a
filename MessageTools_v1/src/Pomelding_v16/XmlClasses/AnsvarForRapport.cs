/*
 * Maps the AnsvarForRapport element: the responsible HealthcareProfessional, an approval date, a
 * relation code (CV) and a free-text note. Dates and the professional are set through wrapper
 * properties. Those properties mark the date as specified and convert other professional
 * implementations to the serializable Felleskomponent1 type.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
	[Serializable()]
	[XmlRoot("AnsvarForRapport", IsNullable = false)]
	public class AnsvarForRapport : Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IHealthcareProfessionalParent
	{
		/// <summary>
		/// A null value leaves the AnsvarligRapport element out of the output.
		/// </summary>
		[XmlElement(Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional), ElementName="AnsvarligRapport", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional __AnsvarligRapport;

		[XmlIgnore]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IHealthcareProfessional HealthcareProfessional { 
			get { return __AnsvarligRapport; } 
			set {
				// Null and the concrete type are stored unchanged. Anything else must implement
				// IConvertToType, or the cast throws InvalidCastException.
				if (value is  Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional || value == null)
					__AnsvarligRapport = value as  Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional;
				else
	                __AnsvarligRapport = ((IConvertToType)value).ConvertToType< Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional >();
				}
		}
		/// <summary>
		/// Gives callers an instance of the concrete type, which the HealthcareProfessional setter
		/// stores without converting.
		/// </summary>
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IHealthcareProfessional CreateHealthcareProfessional()
		{
			return new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional();
		}

		/// <summary>
		/// Serialized as a date only, so the time part of the value is not written.
		/// </summary>
		[XmlElement(ElementName = "GodkjentDato", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "date", IsNullable = false)]
		public System.DateTime __GodkjentDato;
		[XmlIgnore]
		public System.DateTime GodkjentDato
		{
			get { return __GodkjentDato; }
			// The property setter is the only path here that turns on __GodkjentDatoSpecified, and
			// XmlSerializer writes GodkjentDato only while that flag is true.
			set { __GodkjentDato = value;
				__GodkjentDatoSpecified = true;
			}
		}
		[XmlIgnore]
		public bool __GodkjentDatoSpecified;
		[XmlIgnore]
		public System.DateTime GodkjentDatoUtc
		{
			// Converts on each access. A value of 10:00 held as local time in a UTC+1 zone reads
			// as 09:00 here, and assigning 09:00 UTC stores 10:00 local.
			get { return __GodkjentDato.ToUniversalTime(); }
			set { __GodkjentDato = value.ToLocalTime(); __GodkjentDatoSpecified = true;}
		}
		/// <summary>
		/// TypeRelasjon has no wrapper property, so callers set the field directly.
		/// </summary>
		[XmlElement(Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName="TypeRelasjon", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __TypeRelasjon;

		[XmlElement(ElementName = "Merknad", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string", IsNullable = false)]
		public string __Merknad;
		[XmlIgnore]
		public string Merknad
		{
			get { return __Merknad; }
			set { __Merknad = value; }
		}
		/// <summary>
		/// Defaults the date to the current local time without setting the Specified flag, so the
		/// date is left out of the output unless GodkjentDato or GodkjentDatoUtc is assigned.
		/// </summary>
		public AnsvarForRapport() {
			__GodkjentDato = DateTime.Now;
		}
	}
}
