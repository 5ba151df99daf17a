/*
 * Wraps a single TidsfestetHendelse element for XmlSerializer. The public field carries the XML,
 * and the XmlIgnore property gives code using ITidsfestetHendelseParent read and write access to
 * the same object without the element being written twice.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.ComponentModel;

using Felleskomponent=Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;
using Kith=Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using EPJCave= Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.XmlClasses;
using EPJJournalnotat= Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses;
using PO=Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses{
[Serializable()]
[System.Xml.Serialization.XmlRoot(ElementName="MeldingInnlagtPasient", IsNullable=false )]
public class MeldingInnlagtPasient :
    ITidsfestetHendelseParent
{
/// <summary>
/// The element is written in the namespace named in the attribute rather than the enclosing one. A
/// null value leaves it out.
/// </summary>
[System.Xml.Serialization.XmlElement(Type=typeof(PO.TidsfestetHendelse ), ElementName="TidsfestetHendelse", IsNullable=false , Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
[EditorBrowsable(EditorBrowsableState.Advanced)]
public PO.TidsfestetHendelse  __TidsfestetHendelse;

	[System.Xml.Serialization.XmlIgnore]
	public PO.TidsfestetHendelse TidsfestetHendelse
	{
		get { return __TidsfestetHendelse; }
		set { __TidsfestetHendelse = value; }
	}
}
}
