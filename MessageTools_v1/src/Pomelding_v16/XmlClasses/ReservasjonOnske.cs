namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
	/// <summary>
	/// Reservation wish: what it concerns, who made and withdrew it and when, plus a remark.
	/// </summary>
	[System.Serializable()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName="ReservasjonOnske", IsNullable=false)]
	public class ReservasjonOnske: 
		Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IPersonParent
	{

		#region Fields
		/// <summary>
		/// Field order here decides element order in the written XML.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName="Gjelder", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		public string __Gjelder = null;
		[System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person), ElementName="FramsattAv", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person __FramsattAv = null;
		/// <summary>
		/// Date fields follow the Specified rule: without the flag set true the element is omitted.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName="FramsattDato", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")]
		public System.DateTime __FramsattDato;
		[System.Xml.Serialization.XmlIgnore()]
		public bool __FramsattDatoSpecified = false;
		/// <summary>
		/// The withdrawing person is also reached through the Person property, depending on state.
		/// </summary>
		[System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person), ElementName="TrukketTilbakeAv", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person __TrukketTilbakeAv = null;
		[System.Xml.Serialization.XmlElement(ElementName="TrukketTilbakeDato", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")]
		public System.DateTime __TrukketTilbakeDato;
		[System.Xml.Serialization.XmlIgnore()]
		public bool __TrukketTilbakeDatoSpecified = false;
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
				// The getter always returns the person who made the wish, even after a withdrawing
				// person has been set.
				return __FramsattAv;
			} 
			set
			{
				// The setter fills the maker first; once set, later assignments go to the
				// withdrawing person instead, so the maker cannot be replaced through this
				// property.
				if(__FramsattAv == null){
					// Null or concrete Person is stored directly.
					if(value is Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person || value == null){
						__FramsattAv = value as Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person;
					}else{
						// Other IPerson types must implement IConvertToType, otherwise a
						// NullReferenceException is thrown.
						__FramsattAv = (Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person)(value as Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces.IConvertToType).ConvertToType<Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person>();
					}
				} else {
					// Setting null here clears only the withdrawing person and leaves the maker in
					// place.
					if(value is Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person || value == null){
						__TrukketTilbakeAv = value as Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person;
					}else{
						__TrukketTilbakeAv = (Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person)(value as Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces.IConvertToType).ConvertToType<Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person>();
					}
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
			// Returns a new detached Person; assign it through Person to serialize it.
			return new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person();
		}
		#endregion

		#region Constructor
		public ReservasjonOnske()
		{
			// Defaults to the current local time but remains unwritten until set through a
			// property, since the Specified flags stay false.
			__FramsattDato = System.DateTime.Now;
			__TrukketTilbakeDato = System.DateTime.Now;
		}
		#endregion

		#region Gjelder properties
		///<summary>
		///Sets and gets the Gjelder property. This object is used internally by the library.
		///</summary>
		[System.Xml.Serialization.XmlIgnore()]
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
		#endregion

		#region FramsattDato properties
		///<summary>
		///Sets and gets the FramsattDato property. This object is used internally by the library.
		///</summary>
		[System.Xml.Serialization.XmlIgnore()]
		public System.DateTime FramsattDato{
			get
			{
				return __FramsattDato;
			}
			set
			{
				__FramsattDato = value;
				// Setting through the property marks the date for serialization.
				__FramsattDatoSpecified = true;
			}
		}
		///<summary>
		///Gets and sets the FramsattDato property in UTC time. This object is used internally by the library.
		///</summary>
		[System.Xml.Serialization.XmlIgnore()]
		public System.DateTime FramsattDatoUtc
		{
			get
			{
				// ToUniversalTime treats an Unspecified kind as local, shifting a deserialized
				// date by the local offset.
				return __FramsattDato.ToUniversalTime();
			}
			set
			{
				// Stored as local time; near midnight the calendar date can change when written as
				// a date.
				__FramsattDato = value.ToLocalTime();
				__FramsattDatoSpecified = true;
			}
		}
		#endregion

		#region TrukketTilbakeDato properties
		///<summary>
		///Sets and gets the TrukketTilbakeDato property. This object is used internally by the library.
		///</summary>
		[System.Xml.Serialization.XmlIgnore()]
		public System.DateTime TrukketTilbakeDato{
			get
			{
				return __TrukketTilbakeDato;
			}
			set
			{
				__TrukketTilbakeDato = value;
				// Setting through the property marks the withdrawal date for serialization.
				__TrukketTilbakeDatoSpecified = true;
			}
		}
		///<summary>
		///Gets and sets the TrukketTilbakeDato property in UTC time. This object is used internally by the library.
		///</summary>
		[System.Xml.Serialization.XmlIgnore()]
		public System.DateTime TrukketTilbakeDatoUtc
		{
			get
			{
				return __TrukketTilbakeDato.ToUniversalTime();
			}
			set
			{
				// Converted to local time with the same day-shift risk as FramsattDatoUtc.
				__TrukketTilbakeDato = value.ToLocalTime();
				__TrukketTilbakeDatoSpecified = true;
			}
		}
		#endregion

		#region Merknad properties
		///<summary>
		///Sets and gets the Merknad property. This object is used internally by the library.
		///</summary>
		[System.Xml.Serialization.XmlIgnore()]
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
		#endregion
	}
}
