/*
 * Holds one reservation request for XmlSerializer. The public double-underscore fields carry the
 * XML element mapping, and the properties are XML-ignored wrappers over them. Each date has a
 * Specified flag that, by XmlSerializer convention, decides whether that date is written: the date
 * setters raise the flag, while the constructor's DateTime.Now defaults leave it false. The
 * IPerson Person property keeps state: while FramsattAv is empty an assignment fills it, and after
 * that assignments fill TrukketTilbakeAv, so call order decides which element a person ends up in.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
	/// <summary>
	/// Henvendelsespunkt om ønske om reservasjon mot deling av personens journalopplysninger. 
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute("ReservasjonOnske", IsNullable=false)]
	[System.Serializable]
	public class ReservasjonOnske: Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IPersonParent
	{
		/// <summary>
		/// Written as a string element; a null value is left out because IsNullable is false.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("Gjelder", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Gjelder;
		[System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person), Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="FramsattAv", IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person __FramsattAv;
		/// <summary>
		/// DataType date makes the serializer write only the date part, so the time of day is not
		/// carried in the XML.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("FramsattDato", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date", IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.DateTime __FramsattDato;
		/// <summary>
		/// Read by XmlSerializer through the naming convention: when false, FramsattDato is not
		/// written, and after deserialization it tells whether the element was in the input.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __FramsattDatoSpecified;
		[System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person), Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="TrukketTilbakeAv", IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person __TrukketTilbakeAv;
		[System.Xml.Serialization.XmlElementAttribute("TrukketTilbakeDato", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date", IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.DateTime __TrukketTilbakeDato;
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __TrukketTilbakeDatoSpecified;
		[System.Xml.Serialization.XmlElementAttribute("Merknad", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Merknad;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IPerson Person
		{
			// Reading returns FramsattAv only, never TrukketTilbakeAv.
			get
			{
				return __FramsattAv;
			}
			set
			{
				// Branches on whether FramsattAv is still empty. For example, assigning A then B
				// leaves FramsattAv = A and TrukketTilbakeAv = B, and a third assignment C
				// replaces B. Assigning null first leaves FramsattAv null, so the next person
				// still lands there.
				if (__FramsattAv == null)
				{
					// A Person or null is stored as is. Any other IPerson must implement
					// IConvertToType, or the cast throws InvalidCastException.
					if (value is Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person || value == null)
						__FramsattAv = value as Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person;
					else
						__FramsattAv = ((Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces.IConvertToType)value).ConvertToType<Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person>();
				}
				else
				{
					// Once FramsattAv is set, assigning null clears TrukketTilbakeAv.
					if (value is Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person || value == null)
						__TrukketTilbakeAv = value as Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person;
					else
						__TrukketTilbakeAv = ((Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces.IConvertToType)value).ConvertToType<Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person>();
				}
			}
		}

		/// <summary>
		/// Returns an unattached Person; it reaches this record only when assigned through Person.
		/// </summary>
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IPerson CreatePerson()
		{
			return new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person();
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Gjelder
		{
			get
			{
				return __Gjelder;
			}
			set
			{
				__Gjelder = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime FramsattDato
		{
			get
			{
				return __FramsattDato;
			}
			set
			{
				__FramsattDato = value;
				__FramsattDatoSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime TrukketTilbakeDato
		{
			get
			{
				return __TrukketTilbakeDato;
			}
			set
			{
				__TrukketTilbakeDato = value;
				__TrukketTilbakeDatoSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Merknad
		{
			get
			{
				return __Merknad;
			}
			set
			{
				__Merknad = value;
			}
		}

		/// <summary>
		/// Both dates start as the current local time, but the Specified flags stay false. Neither
		/// date is serialized until its property is set or its flag is raised.
		/// </summary>
		public ReservasjonOnske()
		{
			__FramsattDato = System.DateTime.Now;
			__TrukketTilbakeDato = System.DateTime.Now;
		}
	}
}
