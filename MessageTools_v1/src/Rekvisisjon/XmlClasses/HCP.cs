/*
 * Maps a health-care party: an institution, a professional, a medical speciality code and an
 * address, each a nested element. Tele addresses have no field of their own here;
 * TeleAddressCollection and TeleAddressEnumerator reach into the Address object. The enumerator
 * cache is reset whenever the Address or its list is replaced through this class.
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
	[XmlRoot( ElementName="HCP", IsNullable=false)]
	public class HCP : IAddressParent, ITeleAddressCollectionParent, IInstParent, IHCProfParent
	{
		#region Fields
		/// <summary>
		/// Enumerator over __Address's tele-address list, not over anything held by HCP directly.
		/// </summary>
		private IEnumerator _teleAddressEnumerator;
		#endregion
		#region Externals
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement( Type=typeof(Inst), ElementName="Inst", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public Inst __Inst;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement( Type=typeof(HCProf), ElementName="HCProf", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public HCProf __HCProf;

		[XmlElement( Type=typeof(CV), ElementName="MedSpeciality", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public CV __MedSpeciality;

		[XmlElement( Type=typeof(Address), ElementName="Address", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Address __Address;
		#endregion
		#region Properties
		[XmlIgnore]
		public Inst Inst
		{
			get{ return __Inst; }
			set{ __Inst = value; }
		}

		[XmlIgnore]
		public HCProf HCProf
		{
			get{ return __HCProf; }
			set{ __HCProf = value; }
		}

		[XmlIgnore]
		public Address Address
		{
			get{ return __Address; }
			// Dropping the cache means the next TeleAddressEnumerator read starts on the new
			// address's list.
			set{ __Address = value; _teleAddressEnumerator = null; }
		}

		[XmlIgnore]
		public URLCollection TeleAddressCollection
		{
			get
			{
				// No Address means no list; the getter does not create one.
				if( __Address == null ) return null ;
				return __Address.__TeleAddressCollection;
			}
			set
			{
				// With no Address the assigned list is discarded, so set Address first.
				if( __Address != null ) { __Address.__TeleAddressCollection = value; _teleAddressEnumerator = null; }
			}
		}

		[XmlIgnore]
		public IEnumerator TeleAddressEnumerator
		{
			get
			{
				if( __Address == null ) return null ;
				if( __Address.__TeleAddressCollection == null ) return null ;
				// Cached after the first read; replacing Address or its list here refreshes it.
				if( _teleAddressEnumerator == null ) _teleAddressEnumerator = __Address.__TeleAddressCollection.GetEnumerator();
				return _teleAddressEnumerator;
			}
		}

		[XmlIgnore]
		public CV MedSpeciality
		{
			get
			{
				// MedSpeciality is the only lazily created member; Inst, HCProf and Address stay
				// null until assigned or deserialized, and are then left out of the XML.
				if( __MedSpeciality == null ) __MedSpeciality = new CV();
				return __MedSpeciality;
			}
			set{ __MedSpeciality = value; }
		}

		#endregion
	}
}
