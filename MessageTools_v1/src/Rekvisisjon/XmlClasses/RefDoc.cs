/*
 * Maps the RefDoc XML element and its Content child for XmlSerializer. RefDoc holds a timestamp,
 * two coded values, several strings and a Content object, each stored in a public
 * double-underscore field that carries the XML mapping behind an XmlIgnore property. Object-typed
 * getters create an empty instance when the field is null. Content does not model its children; it
 * collects whatever elements appear inside it as raw XmlElement nodes, so embedded markup passes
 * through reading and writing unchanged.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.XmlClasses{
	#region using directives

	using System.Xml;
	using System.Xml.Serialization;
	using System.ComponentModel;
	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

	#endregion

	/// <summary>
	/// Defines serialization properties for type 'RefDoc'
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute(ElementName="RefDoc", IsNullable=false)]
	[System.Serializable()]	
	public class RefDoc
	{
		#region Private fields

		[System.Xml.Serialization.XmlElement(Type=typeof(TS), ElementName="IssueDate", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public TS __IssueDate;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElement(Type=typeof(CS), ElementName="MsgType", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public CS __MsgType;

		[System.Xml.Serialization.XmlElement(ElementName="Id", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Id;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElement(ElementName="MimeType", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		public string __MimeType;

		[System.Xml.Serialization.XmlElement(ElementName="Description", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Description;

		[System.Xml.Serialization.XmlElement(Type=typeof(CS), ElementName="Compression", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public CS __Compression;

		/// <summary>
		/// DataType "anyURI" makes the serializer treat the value as xs:anyURI, but the class still
		/// holds it as a plain string.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElement(ElementName="FileReference", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="anyURI")]
		public string __FileReference;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElement(Type=typeof(Content), ElementName="Content", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Content __Content;

		#endregion
	
		#region Public instance properties

		/// <summary>
		/// Required property.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public TS IssueDate
		{
			set
			{
				this.__IssueDate = value;
			}
			get
			{
				if (__IssueDate == null)
				{
					// Reading IssueDate on an instance without one creates an empty TS, and that
					// empty TS will then be written out.
					__IssueDate = new TS();
				}
				return __IssueDate;
			}
		}


		/// <summary>
		/// Required property.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public CS MsgType
		{
			set
			{
				this.__MsgType = value;
			}
			get
			{
				if (__MsgType == null)
				{
					__MsgType = new CS();
				}
				return __MsgType;
			}
		}


		/// <summary>
		/// Required property.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public string Id
		{
			set
			{
				this.__Id = value;
			}
			get
			{
				return this.__Id;
			}
		}


		/// <summary>
		/// Required property.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public string MimeType
		{
			set
			{
				this.__MimeType = value;
			}
			get
			{
				return this.__MimeType;
			}
		}


		/// <summary>
		/// Required property.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public string Description
		{
			set
			{
				this.__Description = value;
			}
			get
			{
				return this.__Description;
			}
		}


		/// <summary>
		/// Optional property.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public CS Compression
		{
			set
			{
				this.__Compression = value;
			}
			get
			{
				if (__Compression == null)
				{
					// Compression is optional, but reading this property makes it non-null, so
					// test __Compression directly to see whether the element was present.
					__Compression = new CS();
				}
				return __Compression;
			}
		}


		/// <summary>
		/// Optional property.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public string FileReference
		{
			set
			{
				this.__FileReference = value;
			}
			get
			{
				// A null FileReference leaves the element out.
				return this.__FileReference;
			}
		}


		/// <summary>
		/// Wraps the Content child; when none was set or parsed, the getter returns a new Content
		/// whose Any array has not been filled.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public Content Content
		{
			set
			{
				this.__Content = value;
			}
			get
			{
				if (__Content == null)
				{
					__Content = new Content();
				}
				return __Content;
			}
		}

		#endregion
	}


	/// <summary>
	/// Defines serialization properties for type 'Content'
	/// </summary>
	[XmlType(TypeName="Content")]
	[System.Serializable()]	
	public class Content
	{
		#region Private fields

		/// <summary>
		/// XmlAnyElement with no name collects the child elements of Content that no other member
		/// maps, keeping them as XmlElement nodes, and writes them back as they are when
		/// serializing.
		/// </summary>
		[System.Xml.Serialization.XmlAnyElement()]	
		public XmlElement[] Any;

		#endregion
	}
}
