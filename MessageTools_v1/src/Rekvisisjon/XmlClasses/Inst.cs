/*
 * Maps an institution: name, id, a type-id code, and three repeated child lists (departments,
 * persons and extra ids). These are written as sibling Dept, HCPerson and AdditionalId elements
 * directly under Inst, in that order. Each list has its own cached enumerator, created on first
 * read and returned again on later reads, so its position is shared. None of the lists is created
 * lazily; only TypeId is.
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
	[XmlRoot( ElementName="Inst", IsNullable=false)]
	public class Inst : IDeptCollectionParent, IHCPersonCollectionParent, IAdditionalIdCollectionParent
	{
		#region Fields
		/// <summary>
		/// One cache per list; each starts null and is set on the first read of the matching
		/// enumerator property while that list exists.
		/// </summary>
		private IEnumerator _deptEnumerator;
		private IEnumerator _hCPersonEnumerator;
		private IEnumerator _additionalIdEnumerator;
		#endregion
		#region Externals
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement( ElementName="Name", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
		public String __Name;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement( ElementName="Id", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
		public String __Id;

		[XmlElement( Type=typeof(CS), ElementName="TypeId", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public CS __TypeId;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement( Type=typeof(Dept), ElementName="Dept", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public DeptCollection __DeptCollection;

		[XmlElement( Type=typeof(HCPerson), ElementName="HCPerson", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public HCPersonCollection __HCPersonCollection;

		[XmlElement( Type=typeof(AdditionalId), ElementName="AdditionalId", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public AdditionalIdCollection __AdditionalIdCollection;
		#endregion
		#region Properties
		[XmlIgnore]
		public DeptCollection DeptCollection
		{
			get{ return __DeptCollection; }
			set{ __DeptCollection = value; }
		}

		[XmlIgnore]
		public IEnumerator DeptEnumerator
		{
			get
			{
				// Null when no Dept elements were read and no list was assigned; the caller gets
				// null, not an empty enumerator.
				if( __DeptCollection== null ) return null;
				// Reads after this return the same enumerator, so a second walk sees nothing once
				// the first has reached the end.
				if( _deptEnumerator == null ) _deptEnumerator = __DeptCollection.GetEnumerator();
				return _deptEnumerator;
			}
		}

		[XmlIgnore]
		public IEnumerator HCPersonEnumerator
		{
			get
			{
				// Same null rule and caching as DeptEnumerator, over the person list.
				if( __HCPersonCollection== null ) return null;
				if( _hCPersonEnumerator == null ) _hCPersonEnumerator = __HCPersonCollection.GetEnumerator();
				return _hCPersonEnumerator;
			}
		}

		[XmlIgnore]
		public HCPersonCollection HCPersonCollection
		{
			// Returns null without creating a list, unlike TypeId.
			get{ return __HCPersonCollection; }
			set{ __HCPersonCollection = value; }
		}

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
				if( __AdditionalIdCollection== null ) return null;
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
				// Lazy: reading TypeId on an Inst built without one adds an empty TypeId element
				// to later output.
				if( __TypeId == null ) __TypeId = new CS();
				return __TypeId;
			}
			set{ __TypeId = value; }
		}

		#endregion
	}
}
