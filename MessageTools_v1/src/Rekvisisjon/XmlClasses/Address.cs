/*
 * Maps an address element for XmlSerializer. Public double-underscore fields carry the XML, and
 * XmlIgnore-marked properties wrap them so each value is written once. Non-null fields are written
 * in declaration order and null ones are left out. The Type, County, Country and CityDistr getters
 * create an empty CS on first read, so reading one is enough to make that element appear on
 * output.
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
	[XmlRoot( ElementName="Address", IsNullable=false)]
	public class Address : ITeleAddressCollectionParent
	{
		#region Fields
		/// <summary>
		/// Cache for TeleAddressEnumerator; repeated reads share one enumerator and its position.
		/// </summary>
		private IEnumerator _teleAddressEnumerator;
		#endregion
		#region Externals
		/// <summary>
		/// Fields stay public because XmlSerializer maps only public members; their order sets
		/// element order, so moving one changes the XML layout.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement( Type=typeof(CS), ElementName="Type", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public CS __Type;

		[XmlElement( ElementName="StreetAdr", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public String __StreetAdr;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement( ElementName="PostalCode", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
		public String __PostalCode;

		[XmlElement( ElementName="City", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public String __City;

		[XmlElement( Type=typeof(CS), ElementName="County", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public CS __County;

		[XmlElement( Type=typeof(CS), ElementName="Country", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public CS __Country;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement( Type=typeof(CS), ElementName="CityDistr", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public CS __CityDistr;

		/// <summary>
		/// Type on XmlElement writes each URL item as its own TeleAddress element directly under
		/// Address, with no wrapper; a null collection writes none.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement( Type=typeof(URL), ElementName="TeleAddress", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public URLCollection __TeleAddressCollection;
		#endregion
		#region Properties
		[XmlIgnore]
		public URLCollection TeleAddressCollection
		{
			// Returns null when no tele addresses were read or set; unlike the CS getters it
			// creates nothing.
			get{ return __TeleAddressCollection; }
			set{ __TeleAddressCollection = value; }
		}

		[XmlIgnore]
		public IEnumerator TeleAddressEnumerator
		{
			// The cache field is passed by ref, so the helper can store the enumerator it hands
			// out there.
			get{ return CollectionHelper.GetEnumerator( TeleAddressCollection, ref _teleAddressEnumerator ); }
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
		public String StreetAdr
		{
			get{ return __StreetAdr; }
			set{ __StreetAdr = value; }
		}

		[XmlIgnore]
		public String PostalCode
		{
			get{ return __PostalCode; }
			set{ __PostalCode = value; }
		}

		[XmlIgnore]
		public String City
		{
			get{ return __City; }
			set{ __City = value; }
		}

		[XmlIgnore]
		public CS County
		{
			get
			{
				if( __County == null ) __County = new CS();
				return __County;
			}
			set{ __County = value; }
		}

		[XmlIgnore]
		public CS Country
		{
			get
			{
				if( __Country == null ) __Country = new CS();
				return __Country;
			}
			set{ __Country = value; }
		}

		[XmlIgnore]
		public CS CityDistr
		{
			get
			{
				if( __CityDistr == null ) __CityDistr = new CS();
				return __CityDistr;
			}
			set{ __CityDistr = value; }
		}

		#endregion
	}
}
