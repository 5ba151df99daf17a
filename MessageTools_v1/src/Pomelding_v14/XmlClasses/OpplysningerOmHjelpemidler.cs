/*
 * Holds two lists, FasteHjelpemidler and StatusHjelpemiddel, each as a public collection field
 * that XmlSerializer fills with repeated elements, plus a read-only enumerator property over it.
 * The class implements no parent interface and has no collection properties. Code outside the
 * serializer therefore reaches the items only through the enumerator properties or the fields
 * themselves.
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
[System.Xml.Serialization.XmlRoot(ElementName="OpplysningerOmHjelpemidler", IsNullable=false )]
public class OpplysningerOmHjelpemidler
{
/// <summary>
/// Enumerator slots passed by ref to CollectionHelper.GetEnumerator, one for each list.
/// </summary>
private System.Collections.IEnumerator __fasteHjelpemidlerEnum;
private System.Collections.IEnumerator _statusHjelpemiddelEnum;

/// <summary>
/// Each FasteHjelpemidler item becomes its own element. A null collection writes nothing.
/// </summary>
[System.Xml.Serialization.XmlElement(Type=typeof(FasteHjelpemidler ), ElementName="FasteHjelpemidler", IsNullable=false , Form=System.Xml.Schema.XmlSchemaForm.Qualified )]
[EditorBrowsable(EditorBrowsableState.Advanced)]
public FasteHjelpemidlerCollection  __FasteHjelpemidlerCollection;
	public System.Collections.IEnumerator FasteHjelpemidlerEnum
	{
		get
		{
			// Reads the field directly. It stays null when neither the XML nor any code supplied
			// the list.
			return CollectionHelper.GetEnumerator(__FasteHjelpemidlerCollection, ref __fasteHjelpemidlerEnum);
		}
	}

/// <summary>
/// Same pattern as FasteHjelpemidler, for repeated StatusHjelpemiddel elements.
/// </summary>
[System.Xml.Serialization.XmlElement(Type=typeof(StatusHjelpemiddel ), ElementName="StatusHjelpemiddel", IsNullable=false , Form=System.Xml.Schema.XmlSchemaForm.Qualified )]
[EditorBrowsable(EditorBrowsableState.Advanced)]
public StatusHjelpemiddelCollection  __StatusHjelpemiddelCollection;
	public System.Collections.IEnumerator StatusHjelpemiddelEnum
	{
		get
		{
			return CollectionHelper.GetEnumerator(__StatusHjelpemiddelCollection, ref _statusHjelpemiddelEnum);
		}
	}
}
}
