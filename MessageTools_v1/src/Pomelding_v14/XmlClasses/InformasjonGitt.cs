/*
 * Binds the InformasjonGitt XML element: the kind of information, a description, an
 * oral-information flag, the person told, the date and the healthcare professional who gave it.
 * Person and HealthcareProfessional are exposed through interface-typed properties. Their setters
 * accept any implementation and turn foreign ones into the concrete XML class. The bool and date
 * values are paired with Specified flags, which XmlSerializer checks to decide whether each
 * element is written. The public wrapper setters raise those flags automatically.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
	[SerializableAttribute()]
	[XmlRootAttribute(ElementName="InformasjonGitt", IsNullable=false)]
	public class InformasjonGitt : IPersonParent, IHealthcareProfessionalParent {
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[XmlElementAttribute(Type=typeof(CV), ElementName="TypeInformasjon", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public CV __TypeInformasjon;
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[XmlElementAttribute(ElementName="BeskrivelseInformasjon", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		public string __BeskrivelseInformasjon;
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[XmlElementAttribute(ElementName="MuntligInformasjon", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
		public bool __MuntligInformasjon;
		
		/// <summary>
		/// XmlSerializer pairs a member with a bool named after it plus Specified. While this is
		/// false, MuntligInformasjon is omitted on write even when its value is true. On read, the
		/// serializer sets it true when the element is present.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[XmlIgnoreAttribute()]
		public bool __MuntligInformasjonSpecified;
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[XmlElementAttribute(Type=typeof(Person), ElementName="InformasjonGittTil", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Person __InformasjonGittTil;
		
		/// <summary>
		/// DataType date writes only the calendar day. For example, a stored value of 14:35 on some
		/// day serializes as that day alone, and reading it back gives midnight.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[XmlElementAttribute(ElementName="InformasjonGittDato", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")]
		public System.DateTime __InformasjonGittDato;
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[XmlIgnoreAttribute()]
		public bool __InformasjonGittDatoSpecified;
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[XmlElementAttribute(Type=typeof(HealthcareProfessional), ElementName="InformasjonGittAv", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public HealthcareProfessional __InformasjonGittAv;
		
		[XmlIgnoreAttribute()]
		public IPerson Person {
			get {
				return __InformasjonGittTil;
			}
			// Three cases: a Person is stored as is, and null clears the element. Any other
			// IPerson is cast to IConvertToType and asked for a Person copy. A value that does not
			// implement IConvertToType throws InvalidCastException at that cast.
			set {
				if (value is Person) {
					__InformasjonGittTil = ((Person)(value));
				}
				else if((value == null)) {
					__InformasjonGittTil = null;
				}
				else {
					__InformasjonGittTil = ((Person)(((IConvertToType)(value)).ConvertToType<Person>()));
				}
			}
		}
		
		/// <summary>
		/// Factory for callers that only know the interface. The new Person is not attached; assign
		/// it to Person to include it.
		/// </summary>
		public IPerson CreatePerson() {
			return new Person();
		}
		
		[XmlIgnoreAttribute()]
		public IHealthcareProfessional HealthcareProfessional {
			get {
				return __InformasjonGittAv;
			}
			// Follows the same three-way rule as the Person setter: keep a HealthcareProfessional,
			// clear on null, otherwise convert through IConvertToType.
			set {
				if (value is HealthcareProfessional) {
					__InformasjonGittAv = ((HealthcareProfessional)(value));
				}
				else if((value == null)) {
					__InformasjonGittAv = null;
				}
				else {
					__InformasjonGittAv = ((HealthcareProfessional)(((IConvertToType)(value)).ConvertToType<HealthcareProfessional>()));
				}
			}
		}
		
		public IHealthcareProfessional CreateHealthcareProfessional() {
			return new HealthcareProfessional();
		}
		
		[XmlIgnoreAttribute()]
		public string BeskrivelseInformasjon {
			get {
				return __BeskrivelseInformasjon;
			}
			set {
				__BeskrivelseInformasjon = value;
			}
		}
		
		[XmlIgnoreAttribute()]
		public bool MuntligInformasjon {
			get {
				return __MuntligInformasjon;
			}
			// Setting the value, even to false, also marks it specified, so a written false is
			// emitted rather than dropped.
			set {
				__MuntligInformasjon = value;
				__MuntligInformasjonSpecified = true;
			}
		}
		
		[XmlIgnoreAttribute()]
		public System.DateTime InformasjonGittDato {
			get {
				return __InformasjonGittDato;
			}
			// Marks the date as specified, so any value set here, including the constructor
			// default, will be written.
			set {
				__InformasjonGittDato = value;
				__InformasjonGittDatoSpecified = true;
			}
		}
		
		/// <summary>
		/// Seeds the date with the current local time. __InformasjonGittDatoSpecified stays false,
		/// so the element is not written until the property setter runs or the flag is set.
		/// </summary>
		public InformasjonGitt() {
			this.__InformasjonGittDato = System.DateTime.Now;
		}
	}
}
