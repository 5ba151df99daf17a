/*
 * Describes a measure as an XmlSerializer-mapped element. It holds a coded and a free-text
 * intervention, a health-personnel category, keywords, an evaluation date, a remark, records of
 * carrying the measure out, and a planned schedule held as a nested PlanlagtGjennomforingTiltak.
 * The double-underscore fields carry the XML mapping, and the properties wrap them, creating
 * several objects and lists on first read. The code, performance and keyword lists each keep a
 * cached enumerator, which their Enum properties pass by reference to
 * CollectionHelper.GetEnumerator together with the raw field, so enumerating never creates a list.
 * The evaluation date follows the Specified-flag pattern and is written only after one of its
 * setters runs.
 */
using System;
using System.Collections;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	[Serializable]
	[XmlRoot(ElementName = "Tiltaksbeskrivelse", IsNullable = false)]
	public class Tiltaksbeskrivelse: IStikkordCollectionParent
	{	
		private IEnumerator _intervensjonTiltakKodeEnum;
		private IEnumerator _gjennomforingAvTiltakEnum;
		private IEnumerator _stikkordEnum;

		#region Properties

		/// <summary>
		/// Mapped with item type CV, so each code is written as its own IntervensjonTiltakKode
		/// element.
		/// </summary>
		[XmlElement(ElementName = "IntervensjonTiltakKode", IsNullable = false, Type = typeof(CV), Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CVCollection __IntervensjonTiltakKodeCollection;
		[XmlElement(ElementName = "IntervensjonTiltakBeskrivelse", IsNullable = false, Type = typeof(string), Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __IntervensjonTiltakBeskrivelse;
		[System.Xml.Serialization.XmlElementAttribute(Type = typeof(CS), ElementName = "KategoriHelsepersonell", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CS __KategoriHelsepersonell;
		
		/// <summary>
		/// Each string in the list becomes a separate Stikkord element of type string.
		/// </summary>
		[XmlElement(ElementName = "Stikkord", IsNullable = false, Type = typeof(string), Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public StikkordCollection __StikkordCollection;
		[XmlElement(ElementName = "EvalueringTidspunkt", IsNullable = false, Type = typeof(System.DateTime), Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "date")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public DateTime __EvalueringTidspunkt;
		
		/// <summary>
		/// Specified flag for __EvalueringTidspunkt. While it is false the serializer omits the
		/// element, and assigning the field directly does not raise it.
		/// </summary>
		[XmlIgnoreAttribute]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __EvalueringTidspunktSpecified;
		[XmlElement(ElementName = "Merknad", IsNullable = false, Type = typeof(string), Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Merknad;
		[XmlElement(ElementName = "GjennomforingAvTiltak", IsNullable = false, Type = typeof(GjennomforingAvTiltak), Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public GjennomforingAvTiltakCollection __GjennomforingAvTiltakCollection;
		/// <summary>
		/// The nested schedule carries its own Specified flags for its dates and flag, independent
		/// of the evaluation date here.
		/// </summary>
		[XmlElement(ElementName = "PlanlagtGjennomforingTiltak", IsNullable = false, Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.PlanlagtGjennomforingTiltak), Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public PlanlagtGjennomforingTiltak __PlanlagtGjennomforingTiltak;


		public IEnumerator IntervensjonTiltakKodeEnum
		{
			get
			{
                return CollectionHelper.GetEnumerator(this.__IntervensjonTiltakKodeCollection, ref _intervensjonTiltakKodeEnum);
			}
		}

		public IEnumerator GjennomforingAvTiltakEnum
		{
			get
			{
                return CollectionHelper.GetEnumerator(this.__GjennomforingAvTiltakCollection, ref _gjennomforingAvTiltakEnum);
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute]
		public IEnumerator StikkordEnum
		{
			get
			{
                return CollectionHelper.GetEnumerator(this.__StikkordCollection, ref _stikkordEnum);
			}
			// Lets a caller replace or clear the cached enumerator that the getter passes to
			// CollectionHelper.
			set
			{
				_stikkordEnum = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute]
		public ArrayList StikkordCollection
		{
			get
			{
				return __StikkordCollection;
			}
			set
			{
                CollectionHelper.Copy(value, ref __StikkordCollection);
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute]
		public CVCollection IntervensjonTiltakKodeCollection
		{
			get
			{
				// Created on first read. Because an empty list writes no elements, this creation
				// adds nothing to the output.
				if(__IntervensjonTiltakKodeCollection == null)
				{
					__IntervensjonTiltakKodeCollection = new CVCollection();
				}
				return __IntervensjonTiltakKodeCollection;
			}
			set
			{
				__IntervensjonTiltakKodeCollection = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute]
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
		[System.Xml.Serialization.XmlIgnoreAttribute]
		public CS KategoriHelsepersonell
		{
			get
			{
				if(__KategoriHelsepersonell == null)
				{
					// Lazy creation leaves a non-null CS in the field, which the serializer writes
					// as a KategoriHelsepersonell element even when it is empty.
					__KategoriHelsepersonell = new CS();
				}
				return __KategoriHelsepersonell;
			}
			set
			{
				__KategoriHelsepersonell = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute]
		public DateTime EvalueringTidspunkt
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
		[System.Xml.Serialization.XmlIgnoreAttribute]
		public DateTime EvalueringTidspunktUtc
		{
			get
			{
				return __EvalueringTidspunkt.ToUniversalTime();
			}
			set
			{
				// Stored as local time with only the date serialized. In a zone one hour ahead of
				// UTC, 23:30 UTC is written as the next day.
				__EvalueringTidspunkt = value.ToLocalTime();
				__EvalueringTidspunktSpecified = true;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute]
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
		[System.Xml.Serialization.XmlIgnoreAttribute]
		public GjennomforingAvTiltakCollection GjennomforingAvTiltakCollection
		{
			get
			{
				if(__GjennomforingAvTiltakCollection == null)
				{
					__GjennomforingAvTiltakCollection = new GjennomforingAvTiltakCollection();
				}
				return __GjennomforingAvTiltakCollection;
			}
			set
			{
				// Plain assignment keeps the caller's instance. Assigning null is allowed, and the
				// next read creates a fresh empty list.
				__GjennomforingAvTiltakCollection = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.PlanlagtGjennomforingTiltak PlanlagtGjennomforingTiltak
		{
			get
			{
				if(__PlanlagtGjennomforingTiltak == null)
				{
					// Creating the schedule here runs its constructor, which stamps both dates
					// with the current time but leaves their Specified flags false. An empty
					// PlanlagtGjennomforingTiltak element is then written until its own setters
					// run.
					__PlanlagtGjennomforingTiltak = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.PlanlagtGjennomforingTiltak();
				}
				return __PlanlagtGjennomforingTiltak;
			}
			set
			{
				__PlanlagtGjennomforingTiltak = value;
			}
		}				
		#endregion

		#region Constructor
		public Tiltaksbeskrivelse() 
			: base()
		{
			// Only this date gets a default. Its Specified flag stays false, so
			// EvalueringTidspunkt is not serialized unless it is set through a property.
			__EvalueringTidspunkt = DateTime.Now;
		}
		#endregion
	}
}
