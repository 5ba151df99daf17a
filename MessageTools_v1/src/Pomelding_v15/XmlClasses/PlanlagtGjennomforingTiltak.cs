/*
 * Holds the planned schedule of a measure as an XmlSerializer-mapped element: start and end dates,
 * fixed weekdays, a repeat interval and an as-needed flag. The public double-underscore fields
 * carry the XML mapping and are what the serializer reads and writes, while the plain properties
 * wrap them for code. Each date and bool field pairs with a __…Specified flag that the
 * serializer's Specified-member convention consults. The property setters are what raise those
 * flags, so an element is written only after its setter has run. The weekday list and its
 * enumerator go through CollectionHelper and share a cached enumerator field.
 */
using System;
using System.Collections;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	[Serializable]
	[XmlRoot(ElementName = "PlanlagtGjennomforingTiltak", IsNullable = false)]
	public class PlanlagtGjennomforingTiltak: IFasteUkedagerCollectionParent
	{	
		/// <summary>
		/// Cached enumerator for the weekday list. It is passed by reference to
		/// CollectionHelper.GetEnumerator, which lets the helper update it from one call to the
		/// next.
		/// </summary>
		private IEnumerator _fasteUkedagerEnum;
		

		#region Properties

		/// <summary>
		/// Serialized with DataType date, so only the calendar day reaches the XML and any time of
		/// day is dropped.
		/// </summary>
		[XmlElement(ElementName = "PlanlagtStart", IsNullable = false, Type = typeof(System.DateTime), Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "date")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public DateTime __PlanlagtStart;

        /// <summary>
        /// Follows the XmlSerializer Specified convention for __PlanlagtStart: while this is false,
        /// the PlanlagtStart element is left out. Assigning __PlanlagtStart directly leaves this
        /// flag unchanged.
        /// </summary>
        [XmlIgnoreAttribute]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __PlanlagtStartSpecified;

		[System.Xml.Serialization.XmlIgnoreAttribute]
		public IEnumerator FasteUkedagerEnum
		{
			get
			{
                // Hands the collection property's current value, possibly null, to the helper
                // together with the cached enumerator field.
                return CollectionHelper.GetEnumerator(FasteUkedagerCollection, ref _fasteUkedagerEnum);
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute]
		public CSCollection FasteUkedagerCollection
		{
			get
			{
				return __FasteUkedagerCollection;
			}
			set
			{
                // Goes through CollectionHelper.Copy instead of plain assignment. The getter
                // returns the field as it is, so it stays null until it is set or deserialized.
                CollectionHelper.Copy(value, ref __FasteUkedagerCollection);
			}
		}
		[XmlIgnoreAttribute]
		public DateTime PlanlagtStart
		{
			get
			{
				return __PlanlagtStart;
			}
			set
			{
				__PlanlagtStart = value;
				// Raising the flag here is what gets the date serialized. Without it, neither the
				// constructor default nor a value set here would be written.
				__PlanlagtStartSpecified = true;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute]
		public DateTime PlanlagtStartUtc
		{
			get
			{
				// ToUniversalTime treats a value whose Kind is Unspecified as local time.
				return __PlanlagtStart.ToUniversalTime();
			}
			set
			{
				// Stored as local time. Because only the date is serialized, the shift can change
				// the day: in a zone one hour ahead of UTC, 23:30 UTC becomes 00:30 local, so the
				// next calendar day is written.
				__PlanlagtStart = value.ToLocalTime();
				__PlanlagtStartSpecified = true;
			}
		}
		[XmlElement(ElementName = "PlanlagtSlutt", IsNullable = false, Type = typeof(System.DateTime), Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "date")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public DateTime __PlanlagtSlutt;
		[XmlIgnoreAttribute]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __PlanlagtSluttSpecified;
		/// <summary>
		/// Mapped with item type CS, so each entry is written as its own FasteUkedager element with
		/// no wrapper element around them.
		/// </summary>
		[XmlElement(ElementName = "FasteUkedager", IsNullable = false, Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CSCollection __FasteUkedagerCollection;

		[XmlIgnoreAttribute]
		public DateTime PlanlagtSlutt
		{
			get
			{
				return __PlanlagtSlutt;
			}
			set
			{
				__PlanlagtSlutt = value;
				__PlanlagtSluttSpecified = true;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute]
		public DateTime PlanlagtSluttUtc
		{
			get
			{
				return __PlanlagtSlutt.ToUniversalTime();
			}
			set
			{
				__PlanlagtSlutt = value.ToLocalTime();
				__PlanlagtSluttSpecified = true;
			}
		}
		[XmlElement(ElementName = "GjentagelseIntervall", IsNullable = false, Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ), Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public PQ __GjentagelseIntervall;
		[XmlIgnoreAttribute]
		public PQ GjentagelseIntervall
		{
			get
			{
				// Because the object is created lazily, merely reading this property leaves a
				// non-null PQ in the field. The serializer then writes a GjentagelseIntervall
				// element even if that PQ is empty.
				if(__GjentagelseIntervall == null)
				{
					__GjentagelseIntervall = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ();
				}
				return __GjentagelseIntervall;
			}
			set
			{
				__GjentagelseIntervall = value;
			}
		}
		[XmlElement(ElementName = "EtterBehov", IsNullable = false, Type = typeof(bool), Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __EtterBehov;
        /// <summary>
        /// Specified flag for __EtterBehov. While it is false, the serializer omits EtterBehov, so
        /// a false value is distinguishable from an absent one.
        /// </summary>
        [XmlIgnoreAttribute]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __EtterBehovSpecified;

		[XmlIgnoreAttribute]
		public bool EtterBehov
		{
			get
			{
				return __EtterBehov;
			}
			set
			{
				__EtterBehov = value;
				__EtterBehovSpecified = true;
			}
		}
		#endregion

		#region Constructor
		public PlanlagtGjennomforingTiltak() 
			: base()
		{
			// Both dates start as the current time, but their Specified flags stay false. Neither
			// date is serialized until PlanlagtStart, PlanlagtSlutt or a Utc variant is set.
			__PlanlagtStart = DateTime.Now;
			__PlanlagtSlutt = DateTime.Now;
		}
		#endregion
	}
}
