/*
 * Maps a modifier element as a coded name plus a list of coded values, which the serializer writes
 * as repeated Value elements; ValueCollection and ValueEnum are serializer-ignored wrappers over
 * that list.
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
		[XmlRoot(ElementName="Modifier", IsNullable=false)]
		public class Modifier 
		{
			[XmlElement(Type=typeof(CS), ElementName="Name", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			public CS __Name;
			[XmlElement(Type=typeof(CV), ElementName="Value", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			public CVCollection __ValueCollection;
			[XmlIgnore] public IEnumerator ValueEnum
			{
				// Passes the cache field by reference, so CollectionHelper.GetEnumerator can both
				// read and store the enumerator that is kept between calls.
				get {return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(ValueCollection, ref _valueEnum);}
			}
			[XmlIgnore] public CVCollection ValueCollection
			{
				get { return __ValueCollection; }
				set { __ValueCollection = value; }
			}

			#region Helpmethods for generic handling
			private IEnumerator _valueEnum;
			#endregion
		}
}
