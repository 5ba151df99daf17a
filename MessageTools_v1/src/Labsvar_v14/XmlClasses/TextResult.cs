/*
 * Maps the TextResult XML element through XmlSerializer. The element holds a heading, a value kept
 * as a plain object, a list of text codes written as repeated TextCode elements, and a unit
 * string. The XmlIgnore properties wrap the value and the code list, and they clear their cached
 * enumerator on every assignment, so the next enumerator read starts over on the new value.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses {
	using System.Xml.Serialization;

	
	/// <remarks/>
	[System.Serializable()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName="TextResult", IsNullable=false)]
	public class TextResult
	{
		#region Variables
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Heading", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Heading;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(ElementName="TextResultValue", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.Object __TextResultValue;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName="TextCode", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CVCollection __TextCodeCollection;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(ElementName="Unit", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.String __Unit;
		#endregion

		#region Not generated
		/// <summary>
		/// Cursor over __TextCodeCollection; the TextCodeCollection setter clears it.
		/// </summary>
		System.Collections.IEnumerator	_textCodeEnumerator;

		/// <summary>
		/// Cursor over __TextResultValue when that value is an array; the TextResultValue setter
		/// clears it.
		/// </summary>
		System.Collections.IEnumerator	_textResultValueEnumerator;
		#endregion

		#region Public members
		//------------------------------------------------------------
		//	TextCode
		//------------------------------------------------------------
		/// <summary>
		/// Element TextCode.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public CVCollection TextCodeCollection
		{
			get {return __TextCodeCollection;}
			// Clearing the cursor here makes TextCodeEnumerator start on the newly assigned list
			// instead of the old one.
			set {__TextCodeCollection = value; _textCodeEnumerator = null;}
		}

		//------------------------------------------------------------
		//	TextCodeEnumerator
		//------------------------------------------------------------
		/// <summary>
		/// Retrieves the enumerator for TextCode-elements.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public System.Collections.IEnumerator TextCodeEnumerator
		{
			get
			{
				// A null list gives a null enumerator, so callers must check for null before
				// calling MoveNext.
				if (__TextCodeCollection != null)
				{
					if (_textCodeEnumerator == null)
					{
						_textCodeEnumerator = __TextCodeCollection.GetEnumerator();
					}
					// The cursor is shared across calls until the collection is reassigned, so a
					// finished cursor stays finished unless Reset is called.
					return _textCodeEnumerator;
				}
				else
				{
					return null;
				}
			}
		}

		//------------------------------------------------------------
		//	TextResultValue
		//------------------------------------------------------------
		/// <include file='XmlClassComments/lab-14.2.0.xml' path='//include[@file="XmlClassComments/lab-14.2.0.xml"]/*'/>
		[System.Xml.Serialization.XmlIgnore]
		public System.Object TextResultValue
		{
			get {return __TextResultValue;}
			// Any assignment, even of the same array, drops the cursor, so the next enumeration
			// begins at the first element.
			set {__TextResultValue = value; _textResultValueEnumerator = null;}
		}

		//------------------------------------------------------------
		//	TextResultValueEnumerator
		//------------------------------------------------------------
		/// <summary>
		/// Retrieves the enumerator for TextResultValue-array-elements.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public System.Collections.IEnumerator TextResultValueEnumerator
		{
			get
			{
				// Only arrays are enumerated. Example: a string[] of two items yields a cursor
				// over those two items. A single string, though enumerable, is not an array and
				// gives null, as does a null value.
				if (__TextResultValue != null && __TextResultValue.GetType().IsArray)
				{
					if (_textResultValueEnumerator == null)
					{
						// The enumerator is taken from the array held at this moment. Assigning a
						// new value later starts a new one.
						_textResultValueEnumerator = ((System.Array)__TextResultValue).GetEnumerator();
					}
					// Later reads return this same cursor, sharing its position among all callers.
					return _textResultValueEnumerator;
				}
				else
				{
					return null;
				}
			}
		}
		#endregion
	}
}
