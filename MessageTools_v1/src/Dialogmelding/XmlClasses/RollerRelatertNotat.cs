/*
 * Links a note role to a healthcare professional and/or a person, each written as an optional
 * child element next to the RolleNotat and RoleToPatient codes. The HealthcareProfessional
 * property accepts any IHealthcareProfessional but stores only the serializable concrete class,
 * converting other implementations first.
 */
using System;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Dialogmelding.XmlClasses
{
	[System.Serializable()]
	[System.Xml.Serialization.XmlRoot(ElementName="RollerRelatertNotat", IsNullable=false)]
	public class RollerRelatertNotat : IHealthcareProfessionalParent, IPersonTarget {

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(Type=typeof(CV), ElementName="RolleNotat", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public CV __RolleNotat;


		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(Type=typeof(CV), ElementName="RoleToPatient", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public CV __RoleToPatient;


		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(Type=typeof(HealthcareProfessional), ElementName="HealthcareProfessional", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public HealthcareProfessional __HealthcareProfessional;

		/// <summary>
		/// Null omits the Person element; nothing here clears one child when the other is set, so
		/// both can be present.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(Type=typeof(Person), ElementName="Person", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Person __Person;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public IHealthcareProfessional HealthcareProfessional
		{
			get
			{
				return __HealthcareProfessional;
			}
			set
			{
				// A HealthcareProfessional is stored as is, and null clears the field; any other
				// implementation is cast to IConvertToType and converted, so one lacking that
				// interface throws InvalidCastException.
				if (value is HealthcareProfessional || value == null)
				{
					__HealthcareProfessional = value as HealthcareProfessional;
				}
				else
				{
					__HealthcareProfessional = ((IConvertToType)value).ConvertToType<HealthcareProfessional>();
				}
			}
		}
		/// <summary>
		/// Returns a new, unattached instance; it must be assigned through HealthcareProfessional
		/// to be kept.
		/// </summary>
		public IHealthcareProfessional CreateHealthcareProfessional()
		{
			return new HealthcareProfessional();
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Person Person
		{
			get
			{
				return __Person;
			}
			set
			{
				__Person = value;
			}
		}
	}
}
