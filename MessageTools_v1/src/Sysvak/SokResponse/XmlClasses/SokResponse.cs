/*
 * Maps the SokResponse XML root element to an object for XmlSerializer. The public
 * double-underscore fields carry the element mappings. The XmlIgnore properties give callers the
 * same data without it being written twice. Vaksinand items are read and written as repeated
 * elements directly under the root.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.ComponentModel.Design.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.SokResponse.XmlClasses
{
	/// <summary>
	/// A class representing an XML document.	
	/// </summary>
	[Serializable]
	[XmlRoot(ElementName="SokResponse",IsNullable=false)]
	public class SokResponse : Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.ConvertToTypeBase, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses.IBehandlingsresultatParent
	{
		/// <summary>
		/// With IsNullable=false, the serializer leaves the Behandlingsresultat element out when
		/// this field is null, rather than writing an xsi:nil element.
		/// </summary>
		[XmlElement(ElementName="Behandlingsresultat",Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses.Behandlingsresultat),IsNullable=false,Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses.Behandlingsresultat __Behandlingsresultat;
		/// <summary>
		/// XmlElement on a collection field makes each item a sibling Vaksinand element with no
		/// wrapping element. The field stays null until the property getter or the serializer fills
		/// it.
		/// </summary>
		[XmlElement(ElementName="Vaksinand",Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.SokResponse.XmlClasses.Vaksinand),IsNullable=false,Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public VaksinandCollection __VaksinandCollection;

		/// <summary>
		/// Cached enumerator, passed by reference to CollectionHelper from VaksinandCollectionEnum.
		/// </summary>
		private System.Collections.IEnumerator _vaksinandCollectionEnum;
		
		[XmlIgnore]
		public VaksinandCollection VaksinandCollection
		{
			get
			{
				// Lazy creation lets callers add items without a null check. Assigning null
				// through the setter just makes the next read create an empty collection.
				if(__VaksinandCollection == null)
				{
					__VaksinandCollection = new VaksinandCollection();
				}
				return __VaksinandCollection;
			}
			set
			{
				__VaksinandCollection = value;
			}
		}
		[XmlIgnore]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses.Behandlingsresultat Behandlingsresultat
		{
			get
			{
				return __Behandlingsresultat;
			}
			set
			{
				__Behandlingsresultat = value;
			}
		}
		[XmlIgnore]
		public System.Collections.IEnumerator VaksinandCollectionEnum
		{
			get
			{
				// Reads the backing field, not the lazy property, so the collection is not created
				// here if nothing has read it yet.
				return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(__VaksinandCollection, ref _vaksinandCollectionEnum);
			}
		}
	}
}
