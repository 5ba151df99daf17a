/*
 * Maps a text reason element as a heading code, a free-text value and a list of CV text codes,
 * which are written as repeated TextCode elements.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses
{
		[Serializable()]
		[XmlRoot(ElementName="ReasonAsText", IsNullable=false)]
		public class ReasonAsText : ITextCodeCollectionParent
		{
			[XmlElement(Type=typeof(CS), ElementName="Heading", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			public CS __Heading;
			[XmlElement(ElementName="TextResultValue", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			public string __TextResultValue;
			[XmlElement(Type=typeof(CV), ElementName="TextCode", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			public CVCollection __TextCodeCollection;
			/// <summary>
			/// Exposes the CVCollection field typed as ArrayList. The setter does not assign the
			/// field itself but passes value and the field by reference to CollectionHelper.Copy,
			/// which decides what the field holds afterwards.
			/// </summary>
			[XmlIgnore] public ArrayList TextCodeCollection
			{
				get { return __TextCodeCollection; }
				set {Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy(value, ref __TextCodeCollection);}
			}
			[XmlIgnore] public IEnumerator TextCodeEnumerator
			{
				// The enumerator cache is passed by reference, so CollectionHelper.GetEnumerator
				// can keep one enumerator between calls.
				get {return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(__TextCodeCollection, ref _textCodeEnum);}
			}

			#region Helpmethods for generic handling
			private IEnumerator _textCodeEnum;
			#endregion
		}
}
