/*
 * Records a reservation wish as an XmlSerializer-mapped element: what it concerns, who put it
 * forward and when, who withdrew it and when, and a remark. The double-underscore fields carry the
 * XML mapping, and the properties wrap them, creating Person objects lazily and raising the date
 * Specified flags on set. Through IPersonParent the class exposes a single Person slot. That slot
 * routes an incoming person to the proposer first and to the withdrawer after that, converting
 * other IPerson implementations via IConvertToType. CreatePerson supplies the concrete Person
 * type, which the slot stores without conversion.
 */
using System;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	[Serializable]
	[XmlRoot(ElementName = "ReservasjonOnske", IsNullable = false)]
	public class ReservasjonOnske: IPersonParent 
	{
		[XmlElement(ElementName = "Gjelder", IsNullable = false, Type = typeof(string), Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Gjelder;
		/// <summary>
		/// With IsNullable false, a null field produces no FramsattAv element at all rather than a
		/// nil element.
		/// </summary>
		[XmlElement(ElementName = "FramsattAv", IsNullable = false, Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person), Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person __FramsattAv;
		[XmlElement(ElementName = "FramsattDato", IsNullable = false, Type = typeof(System.DateTime), Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "date")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public DateTime __FramsattDato;
		/// <summary>
		/// Specified flag for __FramsattDato. The serializer writes FramsattDato only while this is
		/// true, and only the setters below raise it.
		/// </summary>
		[XmlIgnoreAttribute]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __FramsattDatoSpecified;
		[XmlElement(ElementName = "TrukketTilbakeAv", IsNullable = false, Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person), Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person __TrukketTilbakeAv;
		[XmlElement(ElementName = "TrukketTilbakeDato", IsNullable = false, Type = typeof(System.DateTime), Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "date")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public DateTime __TrukketTilbakeDato;
		/// <summary>
		/// Specified flag for __TrukketTilbakeDato, following the same rule as the FramsattDato
		/// flag.
		/// </summary>
		[XmlIgnoreAttribute]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __TrukketTilbakeDatoSpecified;
		[XmlElement(ElementName = "Merknad", IsNullable = false, Type = typeof(string), Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Merknad;
		#region Interface methods and properties
		/// <summary>
		/// Reading returns only the proposer, so a person routed to TrukketTilbakeAv is not visible
		/// through this property.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IPerson Person
		{
			get
			{
				return this.__FramsattAv;
			}
			set
			{
				// Routing depends on order: the first assignment fills FramsattAv, and every later
				// assignment overwrites TrukketTilbakeAv. Assigning null while FramsattAv is still
				// null leaves it null, so the next assignment still goes to FramsattAv.
				if (this.__FramsattAv == null)
				{
					// A Person, or null, is stored as it is, because the as cast yields the same
					// reference or null.
					if (value is Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person || value == null)
					{
						this.__FramsattAv = value as Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person;
					}
					else
					{
						// Any other IPerson is cast to IConvertToType and converted. An
						// implementation that does not also implement IConvertToType throws
						// InvalidCastException here.
						this.__FramsattAv = ((IConvertToType)value).ConvertToType<Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person>();
					}
					return;
				}
				if (value is Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person || value == null)
				{
					this.__TrukketTilbakeAv = value as Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person;
				}
				else
				{
					this.__TrukketTilbakeAv = ((IConvertToType)value).ConvertToType<Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person>();
				}
			}
		}

		/// <summary>
		/// Returns the concrete Person type, so a person built here passes the type check in the
		/// Person setter and is stored without conversion.
		/// </summary>
		public IPerson CreatePerson()
		{
			return new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person();
		}
		#endregion

		#region Properties
		[System.Xml.Serialization.XmlIgnoreAttribute]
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
		[XmlIgnoreAttribute]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person FramsattAv
		{
			get
			{
				// Because of lazy creation, reading FramsattAv fills the field. After that, the
				// Person setter treats the proposer as present and sends the next person to
				// TrukketTilbakeAv.
				if(__FramsattAv == null)
				{
					__FramsattAv = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person();
				}
				return __FramsattAv;
			}
			set
			{
				__FramsattAv = value;
			}
		}
		[XmlIgnoreAttribute]
		public DateTime FramsattDato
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
		[System.Xml.Serialization.XmlIgnoreAttribute]
		public DateTime FramsattDatoUtc
		{
			get
			{
				return __FramsattDato.ToUniversalTime();
			}
			set
			{
				// As with the other Utc setters, the value is stored as local time, and only its
				// date part is serialized.
				__FramsattDato = value.ToLocalTime();
				__FramsattDatoSpecified = true;
			}
		}
		[XmlIgnoreAttribute]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person TrukketTilbakeAv
		{
			get
			{
				if(__TrukketTilbakeAv == null)
				{
					// Reading the property creates an empty Person, which the serializer then
					// writes as a TrukketTilbakeAv element.
					__TrukketTilbakeAv = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person();
				}
				return __TrukketTilbakeAv;
			}
			set
			{
				__TrukketTilbakeAv = value;
			}
		}
		[XmlIgnoreAttribute]
		public DateTime TrukketTilbakeDato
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
		[System.Xml.Serialization.XmlIgnoreAttribute]
		public DateTime TrukketTilbakeDatoUtc
		{
			get
			{
				return __TrukketTilbakeDato.ToUniversalTime();
			}
			set
			{
				__TrukketTilbakeDato = value.ToLocalTime();
				__TrukketTilbakeDatoSpecified = true;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute]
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

		#region Constructor
		public ReservasjonOnske() 
			: base()
		{
			// Both dates default to the current time with their Specified flags false, so neither
			// date is written until it is set through a property.
			__FramsattDato = DateTime.Now;
			__TrukketTilbakeDato = DateTime.Now;
		}
		#endregion
	}
}
