/*
 * Groups one AndreFagrapporter element with two lists, InfoVurderinger and AnbefaltVidereTiltak,
 * each written as repeated elements. Each list follows the same three-part pattern: a public
 * collection field for XmlSerializer, a typed property whose setter copies items through
 * CollectionHelper.Copy, and an enumerator property that hands CollectionHelper a private field by
 * ref. The three parent interfaces let shared code reach these members without depending on this
 * class.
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
[System.Xml.Serialization.XmlRoot(ElementName="OpplysningerAndreFaggrupper", IsNullable=false )]
public class OpplysningerAndreFaggrupper :
	IAndreFagrapporterParent,
	IInfoVurderingerCollectionParent,
	IAnbefaltVidereTiltakCollectionParent
{
/// <summary>
/// Enumerator slots for the two lists, written only through the ref arguments below.
/// </summary>
private System.Collections.IEnumerator infoVurderingerEnum;
private System.Collections.IEnumerator _anbefaltVidereTiltakEnum;

/// <summary>
/// A null value leaves the AndreFagrapporter element out. The property below reads and writes this
/// same field.
/// </summary>
[System.Xml.Serialization.XmlElement(Type=typeof(AndreFagrapporter ), ElementName="AndreFagrapporter", IsNullable=false , Form=System.Xml.Schema.XmlSchemaForm.Qualified )]
[EditorBrowsable(EditorBrowsableState.Advanced)]
public AndreFagrapporter  __AndreFagrapporter;

	[System.Xml.Serialization.XmlIgnore]
	public AndreFagrapporter AndreFagrapporter
	{
		get { return __AndreFagrapporter; }
		set { __AndreFagrapporter = value; }
	}

/// <summary>
/// Each InfoVurderinger item becomes its own element with no wrapping element.
/// </summary>
[System.Xml.Serialization.XmlElement(Type=typeof(InfoVurderinger ), ElementName="InfoVurderinger", IsNullable=false , Form=System.Xml.Schema.XmlSchemaForm.Qualified )]
[EditorBrowsable(EditorBrowsableState.Advanced)]
public InfoVurderingerCollection  __InfoVurderingerCollection;
	[System.Xml.Serialization.XmlIgnore]
	public System.Collections.IEnumerator InfoVurderingerEnum
	{
		get
		{
			// Unlike MeldingUtskrivningsklarPasient, this getter does not create the list. When
			// the XML had no InfoVurderinger elements and nothing was assigned, the helper
			// receives null.
			return CollectionHelper.GetEnumerator(InfoVurderingerCollection, ref infoVurderingerEnum);
		}
	}
	[System.Xml.Serialization.XmlIgnore]
	public InfoVurderingerCollection InfoVurderingerCollection
	{
		get
		{
			return __InfoVurderingerCollection;
		}
		set
		{
			// The field is passed by ref so the helper can create or replace it while copying from
			// value.
			CollectionHelper.Copy(value, ref __InfoVurderingerCollection);
		}
	}

/// <summary>
/// Same layout as InfoVurderinger: repeated AnbefaltVidereTiltak elements, nothing written when the
/// field is null or empty.
/// </summary>
[System.Xml.Serialization.XmlElement(Type=typeof(AnbefaltVidereTiltak ), ElementName="AnbefaltVidereTiltak", IsNullable=false , Form=System.Xml.Schema.XmlSchemaForm.Qualified )]
[EditorBrowsable(EditorBrowsableState.Advanced)]
public AnbefaltVidereTiltakCollection  __AnbefaltVidereTiltakCollection;
	[System.Xml.Serialization.XmlIgnore]
	public System.Collections.IEnumerator AnbefaltVidereTiltakEnum
	{
		get
		{
			// Reads through the property, which returns the field unchanged, including null.
			return CollectionHelper.GetEnumerator(AnbefaltVidereTiltakCollection, ref _anbefaltVidereTiltakEnum);
		}
	}
	[System.Xml.Serialization.XmlIgnore]
	public AnbefaltVidereTiltakCollection AnbefaltVidereTiltakCollection
	{
		get
		{
			return __AnbefaltVidereTiltakCollection;
		}
		set
		{
			// The field is passed by ref, as in the InfoVurderinger setter.
			CollectionHelper.Copy(value, ref __AnbefaltVidereTiltakCollection);
		}
	}
}
}
