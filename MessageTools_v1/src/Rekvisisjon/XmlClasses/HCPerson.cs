/*
 * Maps a person within an institution: name, id, a type-id code and a list of extra ids written as
 * repeated AdditionalId elements directly under HCPerson.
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
	[XmlRoot( ElementName="HCPerson", IsNullable=false)]
	public class HCPerson : IAdditionalIdCollectionParent
	{
		#region Fields
		/// <summary>
		/// Cache for AdditionalIdEnumerator, created on first read while the list is non-null.
		/// </summary>
		private IEnumerator _additionalIdEnumerator;
		#endregion
		#region Externals
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement( ElementName="Name", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
		public String __Name;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement( ElementName="Id", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
		public String __Id;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement( Type=typeof(CS), ElementName="TypeId", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public CS __TypeId;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement( Type=typeof(AdditionalId), ElementName="AdditionalId", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public AdditionalIdCollection __AdditionalIdCollection;
		#endregion
		#region Properties
		[XmlIgnore]
		public AdditionalIdCollection AdditionalIdCollection
		{
			// Plain pass-through that returns null when no AdditionalId elements were read, so add
			// items only after assigning a collection.
			get{ return __AdditionalIdCollection; }
			set{ __AdditionalIdCollection = value; }
		}

		[XmlIgnore]
		public IEnumerator AdditionalIdEnumerator
		{
			get
			{
				// Null, not an empty enumerator, when the list is absent.
				if( __AdditionalIdCollection== null ) return null;
				// Later reads hand back this same object, so its position is shared and an
				// exhausted walk stays exhausted.
				if( _additionalIdEnumerator == null ) _additionalIdEnumerator = __AdditionalIdCollection.GetEnumerator();
				return _additionalIdEnumerator;
			}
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
				// Reading TypeId leaves an empty CS behind, which a later serialization writes as
				// an empty TypeId element.
				if( __TypeId == null ) __TypeId = new CS();
				return __TypeId;
			}
			set{ __TypeId = value; }
		}

		#endregion
	}
}
