/*
 * Defines the XML-serializable classes for a HendelseRequest body. Vaksinand identifies a person
 * either by an Ident or by a VaksinandUtenIdent description, Adresse carries the address, and
 * Hendelse wraps the event types from CommonTypes. None of these types or elements names a
 * namespace, so XmlSerializer qualifies them with whatever default namespace it is given at
 * serialization time. Adresse and Hendelse implement their parent interfaces through XmlIgnore
 * properties over the serialized fields, so interface callers read and write exactly what gets
 * serialized.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.HendelseRequest.XmlClasses
{
	/// <summary>
	/// Offers two ways to identify the vaccinated person. Nothing in this class limits it to one,
	/// so each field that is not null is written.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="Vaksinand")]
	public class Vaksinand
	{
		[XmlElementAttribute(ElementName="VaksinandIdent", IsNullable=false, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Ident), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Ident __VaksinandIdent = null;

		/// <summary>
		/// Carries descriptive details about the person, as an alternative to the Ident above.
		/// </summary>
		[XmlElementAttribute(ElementName="VaksinandUtenIdent", IsNullable=false, Type=typeof(VaksinandUtenIdent), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public VaksinandUtenIdent __VaksinandUtenIdent = null;
	}

	/// <summary>
	/// Describes a person without an Ident; every element is optional here and is omitted while
	/// null or unspecified.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="VaksinandUtenIdent")]
	public class VaksinandUtenIdent
	{
		
		/// <summary>
		/// Defaults to construction time but is written only after the flag below is set, and
		/// DataType date drops the time of day.
		/// </summary>
		[XmlElementAttribute(ElementName="Fodselsdato", DataType="date", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public System.DateTime __Fodselsdato = System.DateTime.Now;
		/// <summary>
		/// XmlSerializer pairs this flag with __Fodselsdato by name and sets it to true when
		/// Fodselsdato is read from input.
		/// </summary>
		[XmlIgnore]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __FodselsdatoSpecified = false;
		[XmlIgnore]
		public System.DateTime Fodselsdato
		{
			get { return __Fodselsdato;}
			// Assigning through this property is needed for the birth date to be serialized.
			set {__Fodselsdato=value; __FodselsdatoSpecified=true;}
		}

		[XmlElementAttribute(ElementName="Kjonn", IsNullable=false, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Kjonn = null;

		[XmlElementAttribute(ElementName="Fornavn", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __Fornavn;

		[XmlElementAttribute(ElementName="Mellomnavn", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __Mellomnavn;

		[XmlElementAttribute(ElementName="Etternavn", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __Etternavn;

		[XmlElementAttribute(ElementName="Adresse", IsNullable=false, Type=typeof(Adresse), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Adresse __Adresse = null;

		/// <summary>
		/// A separate Ident for the Omsorgsperson, independent of the person's own details above.
		/// </summary>
		[XmlElementAttribute(ElementName="OmsorgspersonIdent", IsNullable=false, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Ident), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Ident __OmsorgspersonIdent = null;

		/// <summary>
		/// Typed as Ident here, whereas Vaksinasjon declares its Dokumentasjon as CV, so the two
		/// elements have different content.
		/// </summary>
		[XmlElementAttribute(ElementName="Dokumentasjon", IsNullable=false, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Ident), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Ident __Dokumentasjon = null;
	}

	/// <summary>
	/// Implements both parent interfaces by exposing Bostedsomrade and Gateadresse as plain
	/// properties over the serialized fields.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="Adresse")]
	public class Adresse: IBostedsomradeParent, IGateadresseParent
	{
		[XmlElementAttribute(ElementName="Bostedsomrade", IsNullable=false, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses.Bostedsomrade), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses.Bostedsomrade __Bostedsomrade = null;
		/// <summary>
		/// Unlike the value-type elements, these reference properties need no Specified flag,
		/// because a non-null value is enough for the element to be written.
		/// </summary>
		[XmlIgnore]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses.Bostedsomrade Bostedsomrade
		{
			get { return __Bostedsomrade;}
			set {__Bostedsomrade=value;}
		}

		[XmlElementAttribute(ElementName="Gateadresse", IsNullable=false, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses.Gateadresse), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses.Gateadresse __Gateadresse = null;
		[XmlIgnore]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses.Gateadresse Gateadresse
		{
			get { return __Gateadresse;}
			set {__Gateadresse=value;}
		}
	}
	
	/// <summary>
	/// Holds one Vaksinasjon and one ManglendeVaksinering slot; each non-null one is written, and a
	/// null one is left out.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="Hendelse")]
	public class Hendelse: IVaksinasjonSingleParent, IManglendeVaksineringSingleParent
	{
		/// <summary>
		/// Declared with the concrete subclass type, so the element carries Vaksinasjon's own
		/// content plus the inherited HendelseBase elements.
		/// </summary>
		[XmlElementAttribute(ElementName="Vaksinasjon", IsNullable=false, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses.Vaksinasjon), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses.Vaksinasjon __Vaksinasjon = null;
		[XmlIgnore]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses.Vaksinasjon Vaksinasjon
		{
			get { return __Vaksinasjon;}
			set {__Vaksinasjon=value;}
		}

		[XmlElementAttribute(ElementName="ManglendeVaksinering", IsNullable=false, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses.ManglendeVaksinering), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses.ManglendeVaksinering __ManglendeVaksinering = null;
		/// <summary>
		/// Setting this to null removes ManglendeVaksinering from the next serialization.
		/// </summary>
		[XmlIgnore]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses.ManglendeVaksinering ManglendeVaksinering
		{
			get { return __ManglendeVaksinering;}
			set {__ManglendeVaksinering=value;}
		}
	}
}
