/*
 * Maps a department element: type and type-id codes, name, id and a list of extra ids written as
 * repeated AdditionalId elements. The code-valued getters create an empty CS on first read, so
 * reading them adds empty elements to later output. The extra-id list is not created lazily and
 * stays null until set or deserialized.
 */
using System.Collections;
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.XmlClasses
{
	[Serializable]
	[XmlRoot( ElementName="Dept", IsNullable=false)]
	public class Dept : IAdditionalIdCollectionParent
	{
		#region Fields
		/// <summary>
		/// Cache for AdditionalIdEnumerator; filled on the first read while the list exists.
		/// </summary>
		private IEnumerator _additionalIdEnumerator;
		#endregion
		#region Externals
		[XmlElement( Type=typeof(CS), ElementName="Type", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public CS __Type;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement( ElementName="Name", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
		public String __Name;

		[XmlElement( ElementName="Id", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public String __Id;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement( Type=typeof(CS), ElementName="TypeId", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public CS __TypeId;

		/// <summary>
		/// Declared last, so additional ids serialize after TypeId.
		/// </summary>
		[XmlElement( Type=typeof(AdditionalId), ElementName="AdditionalId", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public AdditionalIdCollection __AdditionalIdCollection;
		#endregion
		#region Properties
		[XmlIgnore]
		public AdditionalIdCollection AdditionalIdCollection
		{
			get{ return __AdditionalIdCollection; }
			set{ __AdditionalIdCollection = value; }
		}

		[XmlIgnore]
		public IEnumerator AdditionalIdEnumerator
		{
			get
			{
				// With no list the result is null, not an empty enumerator, so callers must check
				// before calling MoveNext.
				if( __AdditionalIdCollection== null ) return null;
				// Later reads return this same object, so a walk that reached the end stays
				// exhausted for the next caller.
				if( _additionalIdEnumerator == null ) _additionalIdEnumerator = __AdditionalIdCollection.GetEnumerator();
				return _additionalIdEnumerator;
			}
		}

		[XmlIgnore]
		public CS Type
		{
			get
			{
				if( __Type == null ) __Type = new CS();
				return __Type;
			}
			set{ __Type = value; }
		}

		[XmlIgnore]
		public String Name
		{
			get{ return __Name; }
			set{ __Name = value; }
		}

		[XmlIgnore]
		public String Id
		{
			get{ return __Id; }
			set{ __Id = value; }
		}

		[XmlIgnore]
		public CS TypeId
		{
			get
			{
				if( __TypeId == null ) __TypeId = new CS();
				return __TypeId;
			}
			set{ __TypeId = value; }
		}

		#endregion
	}
}
