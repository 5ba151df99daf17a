/*
 * Holds the medical section for XmlSerializer: a blood-type element, a list of earlier-illness
 * entries, a Cave element, a list of allergy notes and a list of general journal notes. The last
 * three use types from the EPJ schemas. Each list is a public collection field that the serializer
 * fills and writes, paired with an enumerator property. That property passes a private field by
 * ref to CollectionHelper, so the helper can keep or replace the enumerator stored there. The
 * three parent interfaces let shared EPJ code reach the Cave and the two note lists without
 * depending on this class.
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
[System.Xml.Serialization.XmlRoot(ElementName="MedisinskfagligeOpplysninger", IsNullable=false )]
public class MedisinskfagligeOpplysninger :
	Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.XmlClasses.ICaveParent,
	Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.XmlClasses.IAllerginotatCollectionParent,
    Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.IGenereltJournalnotatCollectionParent
{
/// <summary>
/// Enumerator slots that are handed by ref to CollectionHelper.GetEnumerator. No other member of
/// this class reads them.
/// </summary>
private System.Collections.IEnumerator _AllerginotatEnum;
private System.Collections.IEnumerator _GenereltJournalnotatEnum;

[EditorBrowsable(EditorBrowsableState.Advanced)]
[System.Xml.Serialization.XmlElement(Type=typeof(RegistrertBlodtype), ElementName="RegistrertBlodtype", IsNullable=false , Form=System.Xml.Schema.XmlSchemaForm.Qualified )]
public RegistrertBlodtype  __RegistrertBlodtype;

/// <summary>
/// With XmlElement on a collection field, each InfoTidligereSykdommer item becomes its own repeated
/// element with no wrapping element. A null or empty collection writes none.
/// </summary>
[System.Xml.Serialization.XmlElement(Type=typeof(InfoTidligereSykdommer ), ElementName="InfoTidligereSykdommer", IsNullable=false , Form=System.Xml.Schema.XmlSchemaForm.Qualified )]
[EditorBrowsable(EditorBrowsableState.Advanced)]
public InfoTidligereSykdommerCollection  __InfoTidligereSykdommerCollection;
	private System.Collections.IEnumerator _infoTidligereSykdommerEnum;
	public System.Collections.IEnumerator InfoTidligereSykdommerEnum
	{
		get
		{
			// Reads the field directly because this list has no wrapping collection property.
			return CollectionHelper.GetEnumerator(__InfoTidligereSykdommerCollection, ref _infoTidligereSykdommerEnum);
		}
	}

/// <summary>
/// Cave, Allerginotat and GenereltJournalnotat are written in the namespaces given in their
/// attributes, not in this class's own namespace. When reading, only elements carrying those same
/// namespaces are matched.
/// </summary>
[System.Xml.Serialization.XmlElement(Type=typeof(EPJCave.Cave ), ElementName="Cave", IsNullable=false , Form=System.Xml.Schema.XmlSchemaForm.Qualified , Namespace="http://www.kith.no/xmlstds/epj/epj1/2008-02-20")]
[EditorBrowsable(EditorBrowsableState.Advanced)]
public EPJCave.Cave  __Cave;

	[System.Xml.Serialization.XmlIgnore]
	public EPJCave.Cave Cave
	{
		get { return __Cave; }
		set { __Cave = value; }
	}

/// <summary>
/// Each allergy note is written as a repeated Allerginotat element. The ArrayList property below
/// returns this same object.
/// </summary>
[System.Xml.Serialization.XmlElement(Type=typeof(EPJCave.Allerginotat ), ElementName="Allerginotat", IsNullable=false , Form=System.Xml.Schema.XmlSchemaForm.Qualified , Namespace="http://www.kith.no/xmlstds/epj/epj1/2008-02-20")]
[EditorBrowsable(EditorBrowsableState.Advanced)]
public AllerginotatCollection  __AllerginotatCollection;
	[System.Xml.Serialization.XmlIgnore]
	public System.Collections.IEnumerator AllerginotatEnum
	{
		get
		{
			// Goes through the ArrayList property, so a null field reaches the helper as null.
			return CollectionHelper.GetEnumerator(AllerginotatCollection, ref _AllerginotatEnum);
		}
	}
	[System.Xml.Serialization.XmlIgnore]
	public System.Collections.ArrayList AllerginotatCollection
	{
		get
		{
			return __AllerginotatCollection;
		}
		set
		{
			// The property takes a plain ArrayList while the field is a typed collection. Items
			// therefore reach the field through CollectionHelper.Copy, with the field passed by
			// ref, instead of by assigning the reference.
			CollectionHelper.Copy(value, ref __AllerginotatCollection);
		}
	}

/// <summary>
/// Follows the same pattern as the allergy notes, with the list exposed as an ArrayList for the
/// general-journal-note parent interface.
/// </summary>
[System.Xml.Serialization.XmlElement(Type=typeof(EPJJournalnotat.GenereltJournalnotat ), ElementName="GenereltJournalnotat", IsNullable=false , Form=System.Xml.Schema.XmlSchemaForm.Qualified , Namespace="http://www.kith.no/xmlstds/epj/epj2/2008-02-20")]
[EditorBrowsable(EditorBrowsableState.Advanced)]
public GenereltJournalnotatCollection  __GenereltJournalnotatCollection;
	[System.Xml.Serialization.XmlIgnore]
	public System.Collections.IEnumerator GenereltJournalnotatEnum
	{
		get
		{
			return CollectionHelper.GetEnumerator(GenereltJournalnotatCollection, ref _GenereltJournalnotatEnum);
		}
	}
	[System.Xml.Serialization.XmlIgnore]
	public System.Collections.ArrayList GenereltJournalnotatCollection
	{
		get
		{
			return __GenereltJournalnotatCollection;
		}
		set
		{
			CollectionHelper.Copy(value, ref __GenereltJournalnotatCollection);
		}
	}
}
}
