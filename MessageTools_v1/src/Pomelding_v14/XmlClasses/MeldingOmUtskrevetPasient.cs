/*
 * Maps the MeldingOmUtskrevetPasient root element onto a class for XmlSerializer. The public
 * double-underscore fields carry the XML attributes and are what gets read and written. The
 * XmlIgnore properties only forward to those same fields, so a value set through either route is
 * serialized. A null field simply drops its element from the output.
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
/// <summary>
/// Serialized as the root element MeldingOmUtskrevetPasient, with UtskrevetTil, TidsfestetHendelse
/// and InfoInformasjonGitt all in the poKomponent namespace.
/// </summary>
[Serializable()]
[System.Xml.Serialization.XmlRoot(ElementName="MeldingOmUtskrevetPasient", IsNullable=false )]
public class MeldingOmUtskrevetPasient :
IInfoInformasjonGittParent,
	ITidsfestetHendelseParent
{
/// <summary>
/// No wrapper property exists for UtskrevetTil, so callers set this field directly.
/// </summary>
[System.Xml.Serialization.XmlElement(Type=typeof(PO.UtskrevetTil ), ElementName="UtskrevetTil", IsNullable=false , Form=System.Xml.Schema.XmlSchemaForm.Qualified , Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
[EditorBrowsable(EditorBrowsableState.Advanced)]
public PO.UtskrevetTil  __UtskrevetTil;

/// <summary>
/// XmlSerializer fills this field on read, and the TidsfestetHendelse property below reads the same
/// value. When the field is null, the element is left out because IsNullable is false.
/// </summary>
[System.Xml.Serialization.XmlElement(Type=typeof(PO.TidsfestetHendelse ), ElementName="TidsfestetHendelse", IsNullable=false , Form=System.Xml.Schema.XmlSchemaForm.Qualified , Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
[EditorBrowsable(EditorBrowsableState.Advanced)]
public PO.TidsfestetHendelse  __TidsfestetHendelse;

/// <summary>
/// Holds the value behind the InformasjonGitt property. A null here is written as no element at all
/// rather than a nil element.
/// </summary>
[System.Xml.Serialization.XmlElement(Type=typeof(PO.InfoInformasjonGitt ), ElementName="InfoInformasjonGitt", IsNullable=false , Form=System.Xml.Schema.XmlSchemaForm.Qualified , Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
[EditorBrowsable(EditorBrowsableState.Advanced)]
public PO.InfoInformasjonGitt  __InfoInformasjonGitt;

	/// <summary>
	/// The property is named InformasjonGitt while the field and element are InfoInformasjonGitt;
	/// renaming either one changes a different contract.
	/// </summary>
	[System.Xml.Serialization.XmlIgnore]
	public PO.InfoInformasjonGitt InformasjonGitt
	{
		get { return __InfoInformasjonGitt; }
		// Stores the caller's reference without copying it, so later changes to that object appear
		// in the serialized message.
		set { __InfoInformasjonGitt = value; }
	}

	/// <summary>
	/// XmlIgnore keeps the property from being written as a second TidsfestetHendelse element next
	/// to its backing field.
	/// </summary>
	[System.Xml.Serialization.XmlIgnore]
	public PO.TidsfestetHendelse TidsfestetHendelse
	{
		get { return __TidsfestetHendelse; }
		set { __TidsfestetHendelse = value; }
	}
}
}
