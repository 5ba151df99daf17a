/*
 * Maps the Material XML element for XmlSerializer. The public double-underscore fields hold the
 * data and carry the element mappings, and the XmlIgnore properties in front of them are the
 * intended API. The three string values pass straight through, and null means the element is
 * omitted. Relation and ResponsibleHcp are created empty on first read, so their nested members
 * can be set directly.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.XmlClasses{
	#region using directives

	using System.Xml.Serialization;
	using System.ComponentModel;
	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

	#endregion

	/// <summary>
	/// Defines serialization properties for type 'Material'
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute(ElementName="Material", IsNullable=false)]
	[System.Serializable()]	
	public class Material
	{
		#region Private fields

		/// <summary>
		/// The serializer takes element order from member order, so moving a field here can change
		/// the sequence of elements in the output.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElement(ElementName="InvMaterial", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		public string __InvMaterial;

		[System.Xml.Serialization.XmlElement(ElementName="IdByServProvider", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __IdByServProvider;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElement(ElementName="IdByRequester", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		public string __IdByRequester;

		[System.Xml.Serialization.XmlElement(Type=typeof(CS), ElementName="Relation", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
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
		public string InvMaterial
		{
			set
			{
				this.__InvMaterial = value;
			}
			get
			{
				return this.__InvMaterial;
			}
		}


		/// <summary>
		/// Required property.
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
				// A null value just leaves the element out, exactly as with the optional
				// IdByRequester.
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
				// Reading Relation on a Material parsed without a Relation element creates an
				// empty one, so serializing that object again writes a Relation element that was
				// not in the input.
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
				// Setting ResponsibleHcp to null clears it, but the next read creates a fresh
				// empty ResponsibleHcp rather than returning null.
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
