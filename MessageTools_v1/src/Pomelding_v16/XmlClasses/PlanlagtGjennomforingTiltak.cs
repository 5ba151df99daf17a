using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
	/// <summary>
	/// Planned carrying out of a measure: planned start and end dates, fixed weekdays, repeat
	/// interval and an as-needed flag.
	/// </summary>
	[System.Serializable()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName="PlanlagtGjennomforingTiltak", IsNullable=false)]
	public class PlanlagtGjennomforingTiltak: 
		Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.IFasteUkedagerCollectionParent
	{

		#region Fields
		/// <summary>
		/// Value-type fields need the paired Specified flag; XmlSerializer writes the element only
		/// when that flag is true.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName="PlanlagtStart", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")]
		public System.DateTime __PlanlagtStart;
		/// <summary>
		/// Stays false until a property setter runs, so a value set by writing the field directly
		/// is not serialized unless this flag is also set.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public bool __PlanlagtStartSpecified = false;
		[System.Xml.Serialization.XmlElement(ElementName="PlanlagtSlutt", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")]
		public System.DateTime __PlanlagtSlutt;
		[System.Xml.Serialization.XmlIgnore()]
		public bool __PlanlagtSluttSpecified = false;
		[System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="FasteUkedager", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public CSCollection __FasteUkedagerCollection = null;
		[System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ), ElementName="GjentagelseIntervall", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ __GjentagelseIntervall = null;
		/// <summary>
		/// Same Specified rule applies; EtterBehov false is only written if explicitly set through
		/// the property.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName="EtterBehov", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
		public bool __EtterBehov;
		[System.Xml.Serialization.XmlIgnore()]
		public bool __EtterBehovSpecified = false;
		#endregion

		#region FasteUkedagerCollection
		[System.Xml.Serialization.XmlIgnore()]
		private System.Collections.IEnumerator _fasteUkedagerEnum;
		/// <summary>
		/// Enumerator is fetched via the collection property and cached by ref.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public System.Collections.IEnumerator FasteUkedagerEnum { get { return CollectionHelper.GetEnumerator(this.FasteUkedagerCollection, ref _fasteUkedagerEnum); } }

		#endregion

		#region FasteUkedagerCollectionParent members

		///<summary>
		///Sets and gets the collection of FasteUkedagerCollection. This object is used internally by the library.
		///</summary>
		[System.Xml.Serialization.XmlIgnore()]
		public CSCollection FasteUkedagerCollection
		{
			get 
			{
				return __FasteUkedagerCollection;
			} 
			set
			{ 
				// Copies into the field via CollectionHelper rather than keeping the caller's
				// collection.
				CollectionHelper.Copy(value, ref __FasteUkedagerCollection);
			}
		}
		#endregion

		#region Constructor
		public PlanlagtGjennomforingTiltak()
		{
			// The dates start as the current local time, but Specified stays false, so these
			// defaults are not written unless set through a property.
			__PlanlagtStart = System.DateTime.Now;
			__PlanlagtSlutt = System.DateTime.Now;
		}
		#endregion

		#region PlanlagtStart properties
		///<summary>
		///Sets and gets the PlanlagtStart property. This object is used internally by the library.
		///</summary>
		[System.Xml.Serialization.XmlIgnore()]
		public System.DateTime PlanlagtStart{
			get
			{
				return __PlanlagtStart;
			}
			set
			{
				__PlanlagtStart = value;
				// Setting through the property marks the element for serialization.
				__PlanlagtStartSpecified = true;
			}
		}
		///<summary>
		///Gets and sets the PlanlagtStart property in UTC time. This object is used internally by the library.
		///</summary>
		[System.Xml.Serialization.XmlIgnore()]
		public System.DateTime PlanlagtStartUtc
		{
			get
			{
				// ToUniversalTime treats an Unspecified kind as local, so a value read back from
				// XML is shifted by the local offset.
				return __PlanlagtStart.ToUniversalTime();
			}
			set
			{
				// Stored in local time; since the element is a date, a UTC value near midnight can
				// move to another calendar day, for example 23:30 UTC becomes the next day at
				// UTC+1.
				__PlanlagtStart = value.ToLocalTime();
				__PlanlagtStartSpecified = true;
			}
		}
		#endregion

		#region PlanlagtSlutt properties
		///<summary>
		///Sets and gets the PlanlagtSlutt property. This object is used internally by the library.
		///</summary>
		[System.Xml.Serialization.XmlIgnore()]
		public System.DateTime PlanlagtSlutt{
			get
			{
				return __PlanlagtSlutt;
			}
			set
			{
				// Setting through the property marks the element for serialization.
				__PlanlagtSlutt = value;
				__PlanlagtSluttSpecified = true;
			}
		}
		///<summary>
		///Gets and sets the PlanlagtSlutt property in UTC time. This object is used internally by the library.
		///</summary>
		[System.Xml.Serialization.XmlIgnore()]
		public System.DateTime PlanlagtSluttUtc
		{
			get
			{
				return __PlanlagtSlutt.ToUniversalTime();
			}
			set
			{
				// Converted to local time like PlanlagtStartUtc, with the same day-shift risk near
				// midnight.
				__PlanlagtSlutt = value.ToLocalTime();
				__PlanlagtSluttSpecified = true;
			}
		}
		#endregion

		#region EtterBehov properties
		///<summary>
		///Sets and gets the EtterBehov property. This object is used internally by the library.
		///</summary>
		[System.Xml.Serialization.XmlIgnore()]
		public bool EtterBehov{
			get
			{
				return __EtterBehov;
			}
			set
			{
				// Setting the flag makes false a written value rather than an omitted element.
				__EtterBehov = value;
				__EtterBehovSpecified = true;
			}
		}
		#endregion
	}
}
