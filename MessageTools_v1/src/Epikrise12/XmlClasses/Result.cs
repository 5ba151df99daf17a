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
	/// Tekstlig rapportert informasjon
	/// </summary>
	[System.Serializable]
	[System.Xml.Serialization.XmlRootAttribute("Result", IsNullable = false)]
	public class Result : ITextCodeCollectionParent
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
		/// (TextCode = Merknad til rapporteringen)</para>
		/// <para>Example: 
		/// //Result.TextCode = ...</para>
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
			// Hands back the typed CVCollection as an ArrayList. Edits made through it change what
			// is serialized as TextCode elements.
			get {return __TextCodeCollection;}
			// Copies into a CVCollection through CollectionHelper rather than keeping the caller's
			// list, so the stored items are separate from the argument, and a failed copy is
			// documented to raise MessageToolsException.
			set { CollectionHelper.Copy<CVCollection>(value, ref __TextCodeCollection); }
		}

		/// <summary>
		/// <para>Gets the enumerator for the TextCode collection. 
		/// (TextCode refers to Merknad til rapporteringen)</para>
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
				// The cache is passed by reference, so the helper builds the enumerator once and
				// keeps it. It is then shared by every reader of TextCodeEnumerator.
				return CollectionHelper.GetEnumerator(__TextCodeCollection, ref _textCodeEnum);
			}
		}

		/// <summary>
		/// Cached enumerator state kept between calls. It is not part of the XML.
		/// </summary>
		private IEnumerator _textCodeEnum;
	}
}
