/*
 * Maps a health-care professional: type and type-id codes, name, id and a list of extra ids.
 * Elements serialize in field order (Type, Name, Id, TypeId, then each AdditionalId), and null
 * fields are omitted. The Type and TypeId getters create an empty CS on first read, so reading
 * them alone adds elements to the output; the id list is not created here.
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
	[XmlRoot( ElementName="HCProf", IsNullable=false)]
	public class HCProf : IAdditionalIdCollectionParent
	{
		#region Fields
		/// <summary>
		/// Cache for AdditionalIdEnumerator; one enumerator shared by all readers.
		/// </summary>
		private IEnumerator _additionalIdEnumerator;
		#endregion
		#region Externals
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement( Type=typeof(CS), ElementName="Type", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public CS __Type;

		[XmlElement( ElementName="Name", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public String __Name;

		[XmlElement( ElementName="Id", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public String __Id;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement( Type=typeof(CS), ElementName="TypeId", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public CS __TypeId;

		/// <summary>
		/// Type on XmlElement turns each list item into its own AdditionalId element with no
		/// wrapping element.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement( Type=typeof(AdditionalId), ElementName="AdditionalId", IsNullable=false, Form=XmlSchemaForm.Qualified)]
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
				// Returns null without a list, so callers must test before iterating.
				if( __AdditionalIdCollection== null ) return null;
				if( _additionalIdEnumerator == null ) _additionalIdEnumerator = __AdditionalIdCollection.GetEnumerator();
				return _additionalIdEnumerator;
			}
		}

		[XmlIgnore]
		public CS Type
		{
			get
			{
				// For example, new HCProf { Name = "x" } serializes only Name, but after Type is
				// read it also writes an empty Type element.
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
