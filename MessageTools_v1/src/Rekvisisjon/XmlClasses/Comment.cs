/*
 * Two XmlSerializer mappings with the same three elements, Heading, TextResultValue and TextCode:
 * one for Comment and one for ReasonAsText. Values live in public double-underscore fields that
 * carry the element attributes. XmlIgnore properties wrap those fields, and the CS and CV getters
 * create an empty object when the field is null. The classes differ only in TextResultValue:
 * Comment holds a string, while ReasonAsText holds an object whose runtime type decides how it is
 * written.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.XmlClasses{
	#region using directives

	using System.Xml.Serialization;
	using System.ComponentModel;
	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

	#endregion

	/// <summary>
	/// Defines serialization properties for type 'Comment'
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute(ElementName="Comment", IsNullable=false)]
	[System.Serializable()]	
	public class Comment
	{
		#region Private fields

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElement(Type=typeof(CS), ElementName="Heading", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public CS __Heading;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElement(ElementName="TextResultValue", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		public string __TextResultValue;

		[System.Xml.Serialization.XmlElement(Type=typeof(CV), ElementName="TextCode", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public CV __TextCode;

		#endregion
	
		#region Public instance properties

		/// <summary>
		/// Required property.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public CS Heading
		{
			set
			{
				this.__Heading = value;
			}
			get
			{
				// A null Heading is replaced by a new CS on read, so once this getter has run the
				// serializer emits a Heading element.
				if (__Heading == null)
				{
					__Heading = new CS();
				}
				return __Heading;
			}
		}


		/// <summary>
		/// Required property.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public string TextResultValue
		{
			set
			{
				this.__TextResultValue = value;
			}
			get
			{
				// Null means no TextResultValue element is written.
				return this.__TextResultValue;
			}
		}


		/// <summary>
		/// Required property.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public CV TextCode
		{
			set
			{
				this.__TextCode = value;
			}
			get
			{
				if (__TextCode == null)
				{
					__TextCode = new CV();
				}
				return __TextCode;
			}
		}

		#endregion
	}


	/// <summary>
	/// Defines serialization properties for type 'ReasonAsText'
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute(ElementName="ReasonAsText", IsNullable=false)]
	[System.Serializable()]	
	public class ReasonAsText
	{
		#region Private fields

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElement(Type=typeof(CS), ElementName="Heading", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public CS __Heading;

		/// <summary>
		/// This object field has no Type or DataType, so XmlSerializer writes the element with an
		/// xsi:type naming the value's runtime type, which must be a type the serializer knows,
		/// such as a string or number. On reading, content without a recognised xsi:type comes back
		/// as an array of XmlNode.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElement(ElementName="TextResultValue", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public object __TextResultValue;

		[System.Xml.Serialization.XmlElement(Type=typeof(CV), ElementName="TextCode", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public CV __TextCode;

		#endregion
	
		#region Public instance properties

		/// <summary>
		/// Required property.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public CS Heading
		{
			set
			{
				this.__Heading = value;
			}
			get
			{
				if (__Heading == null)
				{
					__Heading = new CS();
				}
				return __Heading;
			}
		}


		/// <summary>
		/// Required property.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public object TextResultValue
		{
			set
			{
				this.__TextResultValue = value;
			}
			get
			{
				// Check the runtime type of the returned object before casting, because it depends
				// on what was assigned or on what the parsed XML contained.
				return this.__TextResultValue;
			}
		}


		/// <summary>
		/// Required property.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public CV TextCode
		{
			set
			{
				this.__TextCode = value;
			}
			get
			{
				if (__TextCode == null)
				{
					// As in Comment, reading TextCode makes it non-null, so a TextCode element
					// will then appear on serialization.
					__TextCode = new CV();
				}
				return __TextCode;
			}
		}

		#endregion
	}
}
