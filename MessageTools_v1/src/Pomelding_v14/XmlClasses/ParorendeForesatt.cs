/*
 * Describes a person linked to the patient for XmlSerializer: two coded values, a reference person
 * and a note, each in a public field. The Person property is hidden from the serializer. It lets
 * code using IPerson read the reference person or replace it, converting other implementations to
 * the concrete Felleskomponent.Person the field needs. CreatePerson gives callers an empty
 * concrete person to fill in and assign.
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
[System.Xml.Serialization.XmlRoot(ElementName="ParorendeForesatt", IsNullable=false )]
public class ParorendeForesatt :
	Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IPersonParent
{
/// <summary>
/// Slektskap and Omsorgsfunksjon both use Kith::CS; only the element name tells them apart.
/// </summary>
[System.Xml.Serialization.XmlElement(Type=typeof(Kith::CS ), ElementName="Slektskap", IsNullable=false , Form=System.Xml.Schema.XmlSchemaForm.Qualified )]
[EditorBrowsable(EditorBrowsableState.Advanced)]
public Kith::CS  __Slektskap;

/// <summary>
/// A null value leaves the Omsorgsfunksjon element out of the XML.
/// </summary>
[System.Xml.Serialization.XmlElement(Type=typeof(Kith::CS ), ElementName="Omsorgsfunksjon", IsNullable=false , Form=System.Xml.Schema.XmlSchemaForm.Qualified )]
[EditorBrowsable(EditorBrowsableState.Advanced)]
public Kith::CS  __Omsorgsfunksjon;

/// <summary>
/// Uses the concrete type so XmlSerializer can read and write the Referanseperson element. The
/// Person property is the interface-typed view of this field.
/// </summary>
[System.Xml.Serialization.XmlElement(Type=typeof(Felleskomponent.Person ), ElementName="Referanseperson", IsNullable=false , Form=System.Xml.Schema.XmlSchemaForm.Qualified )]
[EditorBrowsable(EditorBrowsableState.Advanced)]
public Felleskomponent.Person  __Referanseperson;

	[System.Xml.Serialization.XmlIgnore]
	public Kith::IPerson Person
	{
		get { return __Referanseperson;}
		set
		{
			// A null value clears the reference person. Any implementation other than
			// Felleskomponent.Person must implement IConvertToType, or the cast below throws
			// InvalidCastException.
			if(	value is Felleskomponent.Person 
				|| value == null)
			{
				__Referanseperson = value as Felleskomponent.Person ;
			}
			else
			{
				__Referanseperson = ((IConvertToType)value).ConvertToType<Felleskomponent.Person>();
			}
		}
	}

	public Kith::IPerson CreatePerson()
	{
		// Only returned, not stored. It takes effect once it is assigned to Person.
		return new Felleskomponent.Person() as Kith::IPerson ;
	}
/// <summary>
/// Free-text note that is written only when it is not null.
/// </summary>
[System.Xml.Serialization.XmlElement(ElementName="Merknad", IsNullable=false , Form=System.Xml.Schema.XmlSchemaForm.Qualified , DataType="string")]
[EditorBrowsable(EditorBrowsableState.Advanced)]
public string  __Merknad;
}
}
