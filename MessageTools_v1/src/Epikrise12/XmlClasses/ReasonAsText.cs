namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses 
{
	using System;
	using System.Collections;
	using System.Xml.Serialization;
	using System.Xml;

	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

	/// <summary>
	/// Hensikt med forespørselen
	/// </summary>
	[System.Serializable]
	[System.Xml.Serialization.XmlRootAttribute("ReasonAsText", IsNullable = false)]
	public class ReasonAsText : ITextCodeCollectionParent
	{
		/// <summary>
		/// Overskrift
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(typeof(CS), ElementName = "Heading", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public CS __Heading;
		
		/// <summary>
		/// Tekstlig innhold av rapporten
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "TextResultValue", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public object __TextResultValue;

		/// <summary>
		/// Merknad til rapporteringen. Dekkes av 2.14 ReviewingHCP, Review, Note, Line.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(typeof(CV), ElementName = "TextCode", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public CVCollection __TextCodeCollection;

		/// <summary>
		/// Merknad til rapporteringen. Dekkes av 2.14 ReviewingHCP, Review, Note, Line.
		/// <para>Get or sets the TextCode collection. 
		/// (TextCode = Hensikt med forespørselen)</para>
		/// <para>Example: 
		/// //ReasonAsText.TextCode = ...</para>
		/// </summary>
		/// <exception cref="MessageToolsException">
		/// If an error occurred while copy the collection.
		/// </exception>
		/// <value>
		/// A System.Collections.ArrayList. See TextCodeCollection for more details.
		/// </value>
		[System.Xml.Serialization.XmlIgnore]
		public ArrayList TextCodeCollection
		{
			// Returns the typed CVCollection as an ArrayList, so code written against ArrayList
			// can read and edit it in place.
			get {return __TextCodeCollection;}
			// The value is copied into a CVCollection by CollectionHelper rather than stored as
			// given. Later changes to the caller's ArrayList therefore do not reach the message,
			// and the docs name MessageToolsException for a failed copy.
			set { CollectionHelper.Copy<CVCollection>(value, ref __TextCodeCollection); }
		}

		/// <summary>
		/// <para>Gets the enumerator for the TextCode collection. 
		/// (TextCode refers to Hensikt med forespørselen)</para>
		/// <para>Example: 
		/// while (Medication.Text.Count>0) ...</para>
		/// </summary>
		/// <exception cref="MessageToolsException">
		/// If an error occurred while getting the enumerator.
		/// </exception>
		/// <value>
		/// A System.Collections.IEnumerator. See TextCodeCollection for more details.
		/// </value>
		[System.Xml.Serialization.XmlIgnore]
		public IEnumerator TextCodeEnumerator
		{
			get 
			{
				// The helper receives the cache field by reference so it can create the enumerator
				// once and keep it, and every caller then shares that position.
				return CollectionHelper.GetEnumerator(__TextCodeCollection, ref _textCodeEnum);
			}
		}

		/// <summary>
		/// Holds the enumerator kept by CollectionHelper between calls to TextCodeEnumerator.
		/// </summary>
		private IEnumerator _textCodeEnum;
	}
}
