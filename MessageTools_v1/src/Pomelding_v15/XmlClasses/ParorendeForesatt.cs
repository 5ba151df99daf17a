/*
 * Describes a next of kin or guardian for XML: relationship code, care role code, the person and a
 * remark. The person is stored only in __Referanseperson and is reached both through the
 * interface-typed Person property and the concrete Referanseperson property. The coded values and
 * the concrete person are created empty on first read, so reading them makes their elements appear
 * when serialized. The interface getter returns the field as it is and may give null.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	/// <summary>
	/// Element som strukturerer opplysninger om pårørende
	/// </summary>
	[Serializable()]
	[XmlRoot("ParorendeForesatt", IsNullable=false)]
	public class ParorendeForesatt : Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IPersonParent
	{
		#region Variables
		[XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Slektskap", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Slektskap;
		[XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Omsorgsfunksjon", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Omsorgsfunksjon;
		[XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person), ElementName="Referanseperson", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person __Referanseperson;
		[XmlElement(ElementName="Merknad", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Merknad;
		#endregion Variables

		#region IPerson interface implementation code
		[XmlIgnore]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IPerson Person
		{
			get { return this.__Referanseperson; }
			set
			{
				// A concrete Person, or null, is stored directly. Any other IPerson is cast to
				// IConvertToType and converted with ConvertToType. A value that lacks that
				// interface fails the cast with InvalidCastException.
				if ((value as Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person) != null || (value == null))
					this.__Referanseperson = value as Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person;
				else
				{
					Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces.IConvertToType conv = (Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces.IConvertToType)value;
					__Referanseperson = conv.ConvertToType<Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person>();
				}
			}
		}

		/// <summary>
		/// Returns a new concrete Person without storing it. It appears in the output only once it
		/// is assigned through Person or Referanseperson.
		/// </summary>
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IPerson CreatePerson()
		{
			return new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person();
		}

		#endregion IPerson interface implementation code

		#region Properties
		[XmlIgnore]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS Slektskap
		{
			get
			{
				// An empty CS is made on first read. Since IsNullable is false, a null Slektskap
				// is omitted, but after any read an empty element is written instead.
				if (__Slektskap == null)
					__Slektskap = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
				return __Slektskap;
			}
			set { __Slektskap = value; }
		}
		[XmlIgnore]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS Omsorgsfunksjon
		{
			get
			{
				if (__Omsorgsfunksjon == null)
					__Omsorgsfunksjon = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
				return __Omsorgsfunksjon;
			}
			set { __Omsorgsfunksjon = value; }
		}
		[XmlIgnore]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person Referanseperson
		{
			get
			{
				// Reading this property and then the interface-typed Person gives the same
				// instance, because both use this one field. Before any read or set, Person
				// returns null.
				if (__Referanseperson == null)
					__Referanseperson = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person();
				return __Referanseperson;
			}
			set { __Referanseperson = value; }
		}
		/// <summary>
		/// A plain string with no lazy creation; a null value omits the Merknad element.
		/// </summary>
		[XmlIgnore]
		public string Merknad
		{
			get { return __Merknad; }
			set { __Merknad = value; }
		}
		#endregion Properties
	}
}
