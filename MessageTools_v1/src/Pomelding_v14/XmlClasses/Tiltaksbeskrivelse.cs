/*
 * Holds one measure description for XmlSerializer. Public double-underscore fields carry the
 * element mapping, and properties wrap some of them. Three collections (IntervensjonTiltakKode as
 * CV items, Stikkord as plain strings, and GjennomforingAvTiltak items) are written as repeated
 * elements, each with a cached enumerator fetched through CollectionHelper.GetEnumerator.
 * EvalueringTidspunkt has a Specified flag that both the local and UTC setters raise. The
 * constructor's DateTime.Now default leaves the flag false, so the date is written only after it
 * is set through a property or the flag is raised.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
	[System.Xml.Serialization.XmlRootAttribute("Tiltaksbeskrivelse", IsNullable=false)]
	[System.Serializable]
	public class Tiltaksbeskrivelse: IStikkordCollectionParent
	{
		private System.Collections.IEnumerator _intervensjonTiltakKodeEnum;
		private System.Collections.IEnumerator _gjennomforingAvTiltakEnum;
		private System.Collections.IEnumerator _stikkordEnum;
		/// <summary>
		/// The field is a CVCollection while XmlElement names CV as the item type, so each code
		/// becomes a separate IntervensjonTiltakKode element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="IntervensjonTiltakKode", IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CVCollection __IntervensjonTiltakKodeCollection;
		[System.Xml.Serialization.XmlElementAttribute("IntervensjonTiltakBeskrivelse", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __IntervensjonTiltakBeskrivelse;
		[System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="KategoriHelsepersonell", IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __KategoriHelsepersonell;
		/// <summary>
		/// Items are plain strings, each written as its own Stikkord element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(typeof(string), Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", ElementName="Stikkord", IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public StikkordCollection __StikkordCollection;
		/// <summary>
		/// DataType date keeps only the date part when written, so the time of day is dropped.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("EvalueringTidspunkt", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date", IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.DateTime __EvalueringTidspunkt;
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __EvalueringTidspunktSpecified;
		[System.Xml.Serialization.XmlElementAttribute("Merknad", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Merknad;

		[System.Xml.Serialization.XmlElementAttribute(typeof(GjennomforingAvTiltak), Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="GjennomforingAvTiltak", IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public GjennomforingAvTiltakCollection __GjennomforingAvTiltakCollection;
		/// <summary>
		/// No DataType is given, so the serializer maps PlanlagtGjennomforingTiltak by its own
		/// type.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("PlanlagtGjennomforingTiltak", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public PlanlagtGjennomforingTiltak __PlanlagtGjennomforingTiltak;

		public System.Collections.IEnumerator IntervensjonTiltakKodeEnum
		{
			get
			{
				return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(__IntervensjonTiltakKodeCollection, ref _intervensjonTiltakKodeEnum);
			}
		}

		public System.Collections.IEnumerator GjennomforingAvTiltakEnum
		{
			get
			{
				return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(__GjennomforingAvTiltakCollection, ref _gjennomforingAvTiltakEnum);
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Collections.IEnumerator StikkordEnum
		{
			get
			{
				return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(__StikkordCollection, ref _stikkordEnum);
			}
			// Stores value as the cached enumerator that the next get passes to
			// CollectionHelper.GetEnumerator.
			set
			{
				_stikkordEnum = value;
			}
		}

		/// <summary>
		/// Typed as ArrayList, but the setter passes value to
		/// CollectionHelper.Copy&lt;StikkordCollection&gt; with the StikkordCollection backing
		/// field by reference.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Collections.ArrayList StikkordCollection
		{
			get
			{
				return __StikkordCollection;
			}
			set
			{
				Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy<StikkordCollection>(value, ref __StikkordCollection);
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string IntervensjonTiltakBeskrivelse
		{
			get
			{
				return __IntervensjonTiltakBeskrivelse;
			}
			set
			{
				__IntervensjonTiltakBeskrivelse = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime EvalueringTidspunkt
		{
			get
			{
				return __EvalueringTidspunkt;
			}
			set
			{
				__EvalueringTidspunkt = value;
				__EvalueringTidspunktSpecified = true;
			}
		}

		/// <summary>
		/// UTC view of the same field: the getter converts with ToUniversalTime and the setter
		/// stores ToLocalTime. For example, at UTC+1, setting 23:30 UTC stores 00:30 local on the
		/// next day. Because the field is written as a date only, the serialized day moves forward
		/// by one.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime EvalueringTidspunktUtc
		{
			get
			{
				// A DateTime of Kind Unspecified is treated as local here.
				return __EvalueringTidspunkt.ToUniversalTime();
			}
			set
			{
				// ToLocalTime treats an Unspecified value as UTC.
				__EvalueringTidspunkt = value.ToLocalTime();
				__EvalueringTidspunktSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Merknad
		{
			get
			{
				return __Merknad;
			}
			set
			{
				__Merknad = value;
			}
		}

		/// <summary>
		/// Starts at the current local time without setting the Specified flag, so this default
		/// date is not serialized.
		/// </summary>
		public Tiltaksbeskrivelse()
		{
			__EvalueringTidspunkt = System.DateTime.Now;
		}
	}
}
