/*
 * Maps ParorendeForesatt for XML serialization: two CS codes, Slektskap and Omsorgsfunksjon, a
 * FodselsarMindrearigParorende value, a Referanseperson and a Merknad text. The serializer writes
 * only the public __ fields. Through IPersonParent, library code reads and sets the
 * Referanseperson as an IPerson and creates new Person instances with CreatePerson. Foreign
 * IPerson implementations are converted to the concrete Felleskomponent1 Person as they are
 * assigned.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
	[System.Serializable()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName="ParorendeForesatt", IsNullable=false)]
	public class ParorendeForesatt: 
		Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IPersonParent
	{

		#region Fields
		/// <summary>
		/// Slektskap and Omsorgsfunksjon are separate CS fields of the same type, told apart in XML
		/// only by their element names.
		/// </summary>
		[System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Slektskap", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Slektskap = null;
		[System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Omsorgsfunksjon", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Omsorgsfunksjon = null;
		/// <summary>
		/// Kept as a string, so the value is written as the text it holds; DataType gYear names the
		/// schema type of the element.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName="FodselsarMindrearigParorende", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="gYear")]
		public string __FodselsarMindrearigParorende = null;
		/// <summary>
		/// Referanseperson is the only field the IPersonParent members read or write.
		/// </summary>
		[System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person), ElementName="Referanseperson", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person __Referanseperson = null;
		[System.Xml.Serialization.XmlElement(ElementName="Merknad", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		public string __Merknad = null;
		#endregion

		#region PersonParent members

		///<summary>
		///Sets and gets the Person property. This object is used internally by the library.
		///</summary>
		[System.Xml.Serialization.XmlIgnore()]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IPerson Person
		{
			get
			{
				// Returns the concrete Person typed as IPerson, or null when none has been set.
				return __Referanseperson;
			} 
			set 
			{
				// A concrete Person, or null, is stored directly; null removes the Referanseperson
				// element from the output.
				if(value is Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person || value == null){
					__Referanseperson = value as Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person;
				}else{
					// Other IPerson implementations must also implement IConvertToType; the
					// ConvertToType result is cast to Person before it is stored.
					__Referanseperson = (Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person)(value as Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces.IConvertToType).ConvertToType<Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person>();
				}
			}
		}

		///<summary>
		///Creates an object instance of the Person class.
		///</summary>
		///<returns>
		///An object instance of mesage element class.
		///</returns>
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IPerson CreatePerson()
		{
			// The new Person is returned unattached; assign it to Person to include it in the
			// serialized element.
			return new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person();
		}
		#endregion
	}
}
