/*
 * Holds a planned schedule: start and end dates, recurring weekdays as a list of coded values, a
 * repeat interval and an as-needed flag. The DateTime and bool fields are value types, so each has
 * a matching __…Specified flag that XmlSerializer checks to decide whether to write the element.
 * The public properties set that flag whenever a value is assigned. The Utc variants convert
 * between UTC and the local time kept in the fields.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections;

using Felleskomponent=Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;
using Kith=Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using EPJCave= Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.XmlClasses;
using EPJJournalnotat= Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses;
using PO=Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses{
[Serializable()]
[System.Xml.Serialization.XmlRoot(ElementName="PlanlagtGjennomforingTiltak", IsNullable=false )]
public class PlanlagtGjennomforingTiltak : IFasteUkedagerCollectionParent
{
/// <summary>
/// Enumerator slot for the weekday list, passed by ref to CollectionHelper.GetEnumerator.
/// </summary>
private System.Collections.IEnumerator _fasteUkedagerEnum;

/// <summary>
/// DataType date writes only the calendar date, so the time of day held here is dropped in the XML.
/// </summary>
[System.Xml.Serialization.XmlElement(ElementName="PlanlagtStart", IsNullable=false , Form=System.Xml.Schema.XmlSchemaForm.Qualified , DataType="date")]
[EditorBrowsable(EditorBrowsableState.Advanced)]
public DateTime  __PlanlagtStart;
/// <summary>
/// The name is the field name __PlanlagtStart plus Specified, which is what XmlSerializer looks
/// for. While it is false the PlanlagtStart element is not written, and on reading it becomes true
/// when the element is present.
/// </summary>
[System.Xml.Serialization.XmlIgnore]
[EditorBrowsable(EditorBrowsableState.Advanced)]
public bool  __PlanlagtStartSpecified;

[System.Xml.Serialization.XmlElement(ElementName="PlanlagtSlutt", IsNullable=false , Form=System.Xml.Schema.XmlSchemaForm.Qualified , DataType="date")]
[EditorBrowsable(EditorBrowsableState.Advanced)]
public DateTime  __PlanlagtSlutt;
[System.Xml.Serialization.XmlIgnore]
[EditorBrowsable(EditorBrowsableState.Advanced)]
public bool  __PlanlagtSluttSpecified;

/// <summary>
/// FasteUkedager is written as repeated Kith::CS elements, one for each entry in the collection.
/// </summary>
[System.Xml.Serialization.XmlElement(Type=typeof(Kith::CS ), ElementName="FasteUkedager", IsNullable=false , Form=System.Xml.Schema.XmlSchemaForm.Qualified )]
[EditorBrowsable(EditorBrowsableState.Advanced)]
public CSCollection  __FasteUkedagerCollection;
	/// <summary>
	/// Passes the field through the property, so a list that was never set reaches the helper as
	/// null.
	/// </summary>
	[System.Xml.Serialization.XmlIgnore]
	public System.Collections.IEnumerator FasteUkedagerEnum
	{
		get
		{
			return CollectionHelper.GetEnumerator(FasteUkedagerCollection, ref _fasteUkedagerEnum);
		}
	}
	[System.Xml.Serialization.XmlIgnore]
	public CSCollection FasteUkedagerCollection
	{
		get
		{
			return __FasteUkedagerCollection;
		}
		set
		{
			// The field is passed by ref so the helper can create or replace it while copying from
			// value.
			CollectionHelper.Copy(value, ref __FasteUkedagerCollection);
		}
	}

/// <summary>
/// A reference type needs no Specified flag. A null interval leaves the element out.
/// </summary>
[System.Xml.Serialization.XmlElement(Type=typeof(Kith::PQ ), ElementName="GjentagelseIntervall", IsNullable=false , Form=System.Xml.Schema.XmlSchemaForm.Qualified )]
[EditorBrowsable(EditorBrowsableState.Advanced)]
public Kith::PQ  __GjentagelseIntervall;

[System.Xml.Serialization.XmlElement(ElementName="EtterBehov", IsNullable=false , Form=System.Xml.Schema.XmlSchemaForm.Qualified , DataType="boolean")]
[EditorBrowsable(EditorBrowsableState.Advanced)]
public bool  __EtterBehov;
/// <summary>
/// While this is false, EtterBehov is not written even if the field is true. Once the value is set
/// through the property, false is also written explicitly.
/// </summary>
[System.Xml.Serialization.XmlIgnore]
[EditorBrowsable(EditorBrowsableState.Advanced)]
public bool  __EtterBehovSpecified;

	[System.Xml.Serialization.XmlIgnore]
	public DateTime PlanlagtStart
	{
		get { return __PlanlagtStart; }
		// Assigning any value, even the default, marks the element for writing. No member here
		// sets the flag back to false.
		set { __PlanlagtStart = value; __PlanlagtStartSpecified = true; }
	}

	[System.Xml.Serialization.XmlIgnore]
	public DateTime PlanlagtStartUtc
	{
		get { return __PlanlagtStart.ToUniversalTime(); }
		// Stored in local time. ToLocalTime treats an Unspecified value as UTC. For example, in a
		// UTC+1 zone, setting 23:30 UTC stores 00:30 on the next day, and that next day is the
		// date written.
		set { __PlanlagtStart = value.ToLocalTime(); __PlanlagtStartSpecified = true; }
	}

	[System.Xml.Serialization.XmlIgnore]
	public DateTime PlanlagtSlutt
	{
		get { return __PlanlagtSlutt; }
		set { __PlanlagtSlutt = value; __PlanlagtSluttSpecified = true; }
	}

	[System.Xml.Serialization.XmlIgnore]
	public DateTime PlanlagtSluttUtc
	{
		// ToUniversalTime treats the stored value as local unless its Kind is Utc. For example, a
		// stored 00:30 local time in UTC+1 reads back as 23:30 on the day before.
		get { return __PlanlagtSlutt.ToUniversalTime(); }
		set { __PlanlagtSlutt = value.ToLocalTime(); __PlanlagtSluttSpecified = true; }
	}

	[System.Xml.Serialization.XmlIgnore]
	public bool EtterBehov
	{
		get { return __EtterBehov; }
		// Setting false through the property still marks the element for writing.
		set { __EtterBehov = value; __EtterBehovSpecified = true; }
	}

	/// <summary>
	/// Both dates start as the current local time, but their Specified flags stay false. A new
	/// object therefore writes neither date until one is assigned.
	/// </summary>
	public PlanlagtGjennomforingTiltak()
	{
		__PlanlagtStart = DateTime.Now;
		__PlanlagtSlutt = DateTime.Now;
	}
}
}
