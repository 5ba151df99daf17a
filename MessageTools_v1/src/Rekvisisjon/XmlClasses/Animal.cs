/*
 * Maps the Animal XML element to a class that XmlSerializer can read and write. The public
 * double-underscore fields carry the XmlElement mappings and are what the serializer fills and
 * emits. The same-named properties are marked XmlIgnore, so each value appears once in the XML.
 * String properties pass values straight through, while the CS and ResponsibleHcp getters create
 * an empty instance when their field is null, so callers can set nested values without null
 * checks.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.XmlClasses{
	#region using directives

	using System.Xml.Serialization;
	using System.ComponentModel;
	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

	#endregion

	/// <summary>
	/// Defines serialization properties for type 'Animal'
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute(ElementName="Animal", IsNullable=false)]
	[System.Serializable()]	
	public class Animal
	{
		#region Private fields

		/// <summary>
		/// IsNullable is false, so a null field is left out of the output entirely rather than
		/// written as a nil element; every field below works the same way.
		/// </summary>
		[System.Xml.Serialization.XmlElement(Type=typeof(CS), ElementName="Sex", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public CS __Sex;

		/// <summary>
		/// DataType "string" maps the value to xs:string, and Form Qualified writes the element
		/// namespace-qualified.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElement(ElementName="Name", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		public string __Name;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElement(ElementName="NameOwner", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		public string __NameOwner;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElement(ElementName="Species", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		public string __Species;

		[System.Xml.Serialization.XmlElement(ElementName="IdByServProvider", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __IdByServProvider;

		[System.Xml.Serialization.XmlElement(ElementName="IdByRequester", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __IdByRequester;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElement(Type=typeof(CS), ElementName="Relation", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public CS __Relation;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElement(Type=typeof(ResponsibleHcp), ElementName="ResponsibleHcp", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public ResponsibleHcp __ResponsibleHcp;

		#endregion
	
		#region Public instance properties

		/// <summary>
		/// Required property.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public CS Sex
		{
			set
			{
				this.__Sex = value;
			}
			get
			{
				// Reading Sex has a side effect: after this getter runs the field is no longer
				// null, so a later serialization writes a Sex element even if nothing was assigned
				// to it.
				if (__Sex == null)
				{
					__Sex = new CS();
				}
				return __Sex;
			}
		}


		/// <summary>
		/// Optional property.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public string Name
		{
			set
			{
				this.__Name = value;
			}
			get
			{
				// Returns null when unset, and then no Name element is written.
				return this.__Name;
			}
		}


		/// <summary>
		/// Optional property.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public string NameOwner
		{
			set
			{
				this.__NameOwner = value;
			}
			get
			{
				return this.__NameOwner;
			}
		}


		/// <summary>
		/// Required property.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public string Species
		{
			set
			{
				this.__Species = value;
			}
			get
			{
				// The getter supplies no default, so a null Species is simply omitted from the
				// XML, the same as the optional strings.
				return this.__Species;
			}
		}


		/// <summary>
		/// Optional property.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public string IdByServProvider
		{
			set
			{
				this.__IdByServProvider = value;
			}
			get
			{
				return this.__IdByServProvider;
			}
		}


		/// <summary>
		/// Optional property.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public string IdByRequester
		{
			set
			{
				this.__IdByRequester = value;
			}
			get
			{
				return this.__IdByRequester;
			}
		}


		/// <summary>
		/// Required property.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public CS Relation
		{
			set
			{
				this.__Relation = value;
			}
			get
			{
				// Same lazy creation as Sex: assigning null through the setter and then reading
				// Relation gives a fresh empty CS, not null.
				if (__Relation == null)
				{
					__Relation = new CS();
				}
				return __Relation;
			}
		}


		/// <summary>
		/// Required property.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public ResponsibleHcp ResponsibleHcp
		{
			set
			{
				this.__ResponsibleHcp = value;
			}
			get
			{
				// To keep ResponsibleHcp out of the output, leave the field null and do not read
				// this property before serializing.
				if (__ResponsibleHcp == null)
				{
					__ResponsibleHcp = new ResponsibleHcp();
				}
				return __ResponsibleHcp;
			}
		}

		#endregion
	}
}
