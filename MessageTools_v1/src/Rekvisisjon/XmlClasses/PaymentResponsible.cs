/*
 * Maps the PaymentResponsible element for XmlSerializer, pairing each serialized public field with
 * an XmlIgnore property. TypeGuarantor is a plain string, while the Role and HCP getters return a
 * new empty object when their field is null.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.XmlClasses{
	#region using directives

	using System.Xml.Serialization;
	using System.ComponentModel;
	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

	#endregion

	/// <summary>
	/// Defines serialization properties for type 'PaymentResponsible'
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute(ElementName="PaymentResponsible", IsNullable=false)]
	[System.Serializable()]	
	public class PaymentResponsible
	{
		#region Private fields

		[System.Xml.Serialization.XmlElement(Type=typeof(CS), ElementName="Role", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public CS __Role;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElement(ElementName="TypeGuarantor", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		public string __TypeGuarantor;
		[System.Xml.Serialization.XmlElement(Type=typeof(HCP), ElementName="HCP", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public HCP __HCP;

		#endregion
	
		#region Public instance properties

		/// <summary>
		/// Required property.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public CS Role
		{
			set
			{
				this.__Role = value;
			}
			get
			{
				if (__Role == null)
				{
					// The new CS is stored back in the field, so later reads return the same
					// instance, and changes made through Role persist and are serialized.
					__Role = new CS();
				}
				return __Role;
			}
		}


		/// <summary>
		/// Required property.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public string TypeGuarantor
		{
			set
			{
				this.__TypeGuarantor = value;
			}
			get
			{
				// A null TypeGuarantor is omitted from the XML.
				return this.__TypeGuarantor;
			}
		}


		/// <summary>
		/// Required property.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public HCP HCP
		{
			set
			{
				this.__HCP = value;
			}
			get
			{
				if (__HCP == null)
				{
					// Lazily created like Role, so after this read an HCP element is always
					// written, even if empty.
					__HCP = new HCP();
				}
				return __HCP;
			}
		}

		#endregion
	}
}
