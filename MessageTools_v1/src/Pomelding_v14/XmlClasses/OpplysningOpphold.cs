/*
 * Carries a single TidsfestetHendelse element for XmlSerializer. The public field holds the XML,
 * and the XmlIgnore property gives ITidsfestetHendelseParent code access to the same object.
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
[System.Xml.Serialization.XmlRoot(ElementName="OpplysningOpphold", IsNullable=false )]
public class OpplysningOpphold :
    ITidsfestetHendelseParent
{
/// <summary>
/// No Namespace is set here, so the element takes this class's namespace, while
/// MeldingInnlagtPasient and OrienteringOmDod name one explicitly for the same type. A null value
/// leaves the element out.
/// </summary>
[System.Xml.Serialization.XmlElement(Type=typeof(TidsfestetHendelse ), ElementName="TidsfestetHendelse", IsNullable=false , Form=System.Xml.Schema.XmlSchemaForm.Qualified )]
[EditorBrowsable(EditorBrowsableState.Advanced)]
public TidsfestetHendelse  __TidsfestetHendelse;

	/// <summary>
	/// Plain pass-through. XmlIgnore stops the serializer from writing the element a second time
	/// under the property name.
	/// </summary>
	[System.Xml.Serialization.XmlIgnore]
	public TidsfestetHendelse TidsfestetHendelse
	{
		get { return __TidsfestetHendelse; }
		set { __TidsfestetHendelse = value; }
	}
}
}
