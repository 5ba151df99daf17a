/*
 * Keeps a list of TidsfestetHendelse elements and adds list members (GetEnumerator, Add, Clear and
 * two Remove overloads) that act on that list directly. Every one of them goes through
 * TidsfestetHendelseCollection, whose getter creates an empty collection on first use, so none of
 * them meets a null list. An empty list still writes no elements.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections;
using System.Runtime.InteropServices;

using Felleskomponent=Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;
using Kith=Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using EPJCave= Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.XmlClasses;
using EPJJournalnotat= Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses;
using PO=Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses{
[Serializable()]
[System.Xml.Serialization.XmlRoot(ElementName="MeldingUtskrivningsklarPasient", IsNullable=false )]
public class MeldingUtskrivningsklarPasient : ITidsfestetHendelseCollectionParent
{
	/// <summary>
	/// Enumerator slot passed by ref to CollectionHelper.GetEnumerator.
	/// </summary>
	private System.Collections.IEnumerator _tidsfestetHendelseEnum;
[System.Xml.Serialization.XmlElement(Type=typeof(PO.TidsfestetHendelse ), ElementName="TidsfestetHendelse", IsNullable=false , Form=System.Xml.Schema.XmlSchemaForm.Qualified , Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
[EditorBrowsable(EditorBrowsableState.Advanced)]
public TidsfestetHendelseCollection  __TidsfestetHendelseCollection;
	[System.Xml.Serialization.XmlIgnore]
	public System.Collections.IEnumerator TidsfestetHendelseEnum
	{
		get
		{
			return CollectionHelper.GetEnumerator(TidsfestetHendelseCollection, ref _tidsfestetHendelseEnum);
		}
	}
	[System.Xml.Serialization.XmlIgnore]
	public PO.TidsfestetHendelseCollection TidsfestetHendelseCollection
	{
		get
		{
			// Lazy creation means that reading the property even once leaves a non-null, possibly
			// empty, collection in the field.
			if (__TidsfestetHendelseCollection == null) __TidsfestetHendelseCollection = new TidsfestetHendelseCollection();
			return __TidsfestetHendelseCollection;
		}
		set
		{
			// The field is passed by ref so the helper can create or replace it while copying from
			// value.
			CollectionHelper.Copy(value, ref __TidsfestetHendelseCollection);
		}
	}
	/// <summary>
	/// DispId -4 is the standard COM id for an enumerator, so COM clients can loop over this object
	/// with For Each.
	/// </summary>
	[DispId(-4)]
	public IEnumerator GetEnumerator()
	{
		// These list members use the collection through the property, which creates it when it was
		// never set.
		return TidsfestetHendelseCollection.GetEnumerator();
	}
	public PO.TidsfestetHendelse Add(PO.TidsfestetHendelse obj)
	{
		return TidsfestetHendelseCollection.Add(obj);
	}
	public void Clear()
	{
		TidsfestetHendelseCollection.Clear();
	}
	public PO.TidsfestetHendelse Remove(int index)
	{
		// The item is looked up by position first and then removed by value, and it is returned.
		// If the lookup throws, nothing has been removed.
		PO.TidsfestetHendelse tidsfestetHendelse = TidsfestetHendelseCollection[index];
		TidsfestetHendelseCollection.Remove(tidsfestetHendelse);
		return tidsfestetHendelse;
	}
	/// <summary>
	/// The cast selects ArrayList.Remove(object), which removes the first element equal to obj and
	/// does nothing when no element matches.
	/// </summary>
	public void Remove(System.Object obj)
	{
		((System.Collections.ArrayList)TidsfestetHendelseCollection).Remove(obj);
	}
}
}
