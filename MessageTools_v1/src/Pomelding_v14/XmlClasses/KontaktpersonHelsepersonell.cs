/*
 * Maps a contact-person element to a class that XmlSerializer can read and write. The public
 * __Kontaktperson and __Merknad fields carry the XML. The HealthcareProfessional property is
 * hidden from the serializer and lets code written against the IHealthcareProfessional interface
 * read or replace the contact. CreateHealthcareProfessional gives callers a new concrete instance
 * to fill in and then assign through that property.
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
[System.Xml.Serialization.XmlRoot(ElementName="KontaktpersonHelsepersonell", IsNullable=false )]
public class KontaktpersonHelsepersonell :
	Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IHealthcareProfessionalParent
{
/// <summary>
/// The field uses the concrete Felleskomponent type because XmlSerializer needs a concrete type to
/// read and write the element. A null value leaves the Kontaktperson element out.
/// </summary>
[System.Xml.Serialization.XmlElement(Type=typeof(Felleskomponent.HealthcareProfessional ), ElementName="Kontaktperson", IsNullable=false , Form=System.Xml.Schema.XmlSchemaForm.Qualified )]
[EditorBrowsable(EditorBrowsableState.Advanced)]
public Felleskomponent.HealthcareProfessional  __Kontaktperson;

	[System.Xml.Serialization.XmlIgnore]
	public Kith::IHealthcareProfessional HealthcareProfessional
	{
		get { return __Kontaktperson;}
		set
		{
			// Null and the concrete type are stored as they are. Any other IHealthcareProfessional
			// implementation must also implement IConvertToType, or the cast below throws
			// InvalidCastException.
			if(	value is Felleskomponent.HealthcareProfessional 
				|| value == null)
			{
				__Kontaktperson = value as Felleskomponent.HealthcareProfessional ;
			}
			else
			{
				__Kontaktperson = ((IConvertToType)value).ConvertToType<Felleskomponent.HealthcareProfessional>();
			}
		}
	}

	public Kith::IHealthcareProfessional CreateHealthcareProfessional()
	{
		// The new object is only returned, not stored, so it changes nothing until it is assigned
		// to HealthcareProfessional.
		return new Felleskomponent.HealthcareProfessional() as Kith::IHealthcareProfessional ;
	}

/// <summary>
/// Free-text note that is written only when it is not null.
/// </summary>
[System.Xml.Serialization.XmlElement(ElementName="Merknad", IsNullable=false , Form=System.Xml.Schema.XmlSchemaForm.Qualified , DataType="string")]
[EditorBrowsable(EditorBrowsableState.Advanced)]
public string  __Merknad;
}
}
