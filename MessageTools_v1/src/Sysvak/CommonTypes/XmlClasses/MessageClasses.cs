/*
 * Defines XML-serializable data classes whose elements are all qualified in the sysvak namespace.
 * HendelseBase holds the elements shared by Vaksinasjon and ManglendeVaksinering, and
 * XmlSerializer writes those base elements before each subclass's own. Each optional value-type
 * element has a public field plus a matching ...Specified flag. XmlSerializer reads that flag to
 * decide whether to write the element, and sets it when it reads one from input. The wrapper
 * property for each such field sets the flag on assignment. Reference and string fields start
 * null, and with IsNullable=false a null field produces no element at all.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.Interfaces;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses
{
	/// <summary>
	/// Holds three elements, Arsak, ValideringsmeldingType and Felt, none of them required by this
	/// class, so a fresh instance serializes to an empty element.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="Valideringsmelding", Namespace=@"http://www.kith.no/xmlstds/sysvak")]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class Valideringsmelding
	{
		
		/// <summary>
		/// Stays null until set, and XmlSerializer then leaves Arsak out rather than writing an
		/// xsi:nil element, because IsNullable is false.
		/// </summary>
		[XmlElementAttribute(ElementName="Arsak", IsNullable=false, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/sysvak")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Arsak = null;

		/// <summary>
		/// Being an enum, this field always holds some value, so whether the element is written
		/// depends only on the Specified flag below.
		/// </summary>
		[XmlElementAttribute(ElementName="ValideringsmeldingType", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/sysvak")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public ValideringsmeldingType __ValideringsmeldingType;
		/// <summary>
		/// XmlSerializer matches this flag to __ValideringsmeldingType by name. False leaves the
		/// element out, and reading a document that contains the element sets it to true. Assigning
		/// the field directly leaves the flag false, so that value would be dropped on the next
		/// serialize.
		/// </summary>
		[XmlIgnore]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __ValideringsmeldingTypeSpecified = false;
		/// <summary>
		/// Set the type through this property from code, because its setter also marks the element
		/// as specified; XmlIgnore stops it from being written as a second element.
		/// </summary>
		[XmlIgnore]
		public ValideringsmeldingType ValideringsmeldingType
		{
			get { return __ValideringsmeldingType;}
			set {__ValideringsmeldingType=value; __ValideringsmeldingTypeSpecified=true;}
		}

		/// <summary>
		/// A plain string with no Specified flag: null omits Felt, while an empty string still
		/// writes an empty Felt element.
		/// </summary>
		[XmlElementAttribute(ElementName="Felt", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/sysvak")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __Felt;
	}

	
	/// <summary>
	/// Abstract, so only its subclasses are serialized. It contributes HendelseAksjon,
	/// Konsultasjonsdato, Registreringsdato, Vaksine and RegistrerendeHelseenhet to both of them.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="HendelseBase", Namespace=@"http://www.kith.no/xmlstds/sysvak")]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public abstract class HendelseBase
	{
		
		/// <summary>
		/// The enum default is never written unless __HendelseAksjonSpecified is set, so an unset
		/// action and the first enum member cannot be confused in the output.
		/// </summary>
		[XmlElementAttribute(ElementName="HendelseAksjon", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/sysvak")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public HendelseAksjon __HendelseAksjon;
		[XmlIgnore]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __HendelseAksjonSpecified = false;
		[XmlIgnore]
		public HendelseAksjon HendelseAksjon
		{
			get { return __HendelseAksjon;}
			// Setting through this property is what makes HendelseAksjon appear in the output.
			set {__HendelseAksjon=value; __HendelseAksjonSpecified=true;}
		}

		/// <summary>
		/// Starts at the time the object was constructed, but that default is not written while the
		/// flag below is false. DataType date keeps only the day, so a value at 14:30 on some day
		/// serializes as that day alone.
		/// </summary>
		[XmlElementAttribute(ElementName="Konsultasjonsdato", DataType="date", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/sysvak")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public System.DateTime __Konsultasjonsdato = System.DateTime.Now;
		/// <summary>
		/// Reading a document without Konsultasjonsdato leaves this flag false and the field at its
		/// construction-time default, so check the flag before trusting the date.
		/// </summary>
		[XmlIgnore]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __KonsultasjonsdatoSpecified = false;
		[XmlIgnore]
		public System.DateTime Konsultasjonsdato
		{
			get { return __Konsultasjonsdato;}
			set {__Konsultasjonsdato=value; __KonsultasjonsdatoSpecified=true;}
		}

		/// <summary>
		/// Uses the same default and flag pattern as Konsultasjonsdato, but DataType dateTime
		/// writes the time of day as well as the date.
		/// </summary>
		[XmlElementAttribute(ElementName="Registreringsdato", DataType="dateTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/sysvak")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public System.DateTime __Registreringsdato = System.DateTime.Now;
		[XmlIgnore]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __RegistreringsdatoSpecified = false;
		[XmlIgnore]
		public System.DateTime Registreringsdato
		{
			get { return __Registreringsdato;}
			// Sets the value and the flag together; without the flag, even an assigned date would
			// stay unwritten.
			set {__Registreringsdato=value; __RegistreringsdatoSpecified=true;}
		}

		/// <summary>
		/// CV-typed element, omitted while null.
		/// </summary>
		[XmlElementAttribute(ElementName="Vaksine", IsNullable=false, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/sysvak")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __Vaksine = null;

		/// <summary>
		/// Ident-typed element from the Felleskomponent1 classes, omitted while null.
		/// </summary>
		[XmlElementAttribute(ElementName="RegistrerendeHelseenhet", IsNullable=false, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Ident), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/sysvak")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Ident __RegistrerendeHelseenhet = null;
	}

	
	/// <summary>
	/// Concrete event type that adds four elements after the inherited base elements.
	/// EditorBrowsable Always keeps it listed in the editor, unlike the Advanced-marked helper
	/// types.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="Vaksinasjon", Namespace=@"http://www.kith.no/xmlstds/sysvak")]
	[EditorBrowsableAttribute(EditorBrowsableState.Always)]
	public class Vaksinasjon : HendelseBase
	{
		
		/// <summary>
		/// A bool with no Specified flag, so it is always written, as false unless set. After a
		/// round trip, an absent element and an explicit false both read back as false.
		/// </summary>
		[XmlElementAttribute(ElementName="ErVaksinasjonSattPaStedet", DataType="boolean", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/sysvak")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __ErVaksinasjonSattPaStedet = false;

		[XmlElementAttribute(ElementName="Preparat", IsNullable=false, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/sysvak")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __Preparat = null;

		/// <summary>
		/// Null omits Batchnummer, while an empty string writes an empty element; Preparat and
		/// Dokumentasjon around it are likewise omitted while null.
		/// </summary>
		[XmlElementAttribute(ElementName="Batchnummer", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/sysvak")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __Batchnummer;

		[XmlElementAttribute(ElementName="Dokumentasjon", IsNullable=false, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/sysvak")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __Dokumentasjon = null;
	}
	
	
	
	/// <summary>
	/// Second concrete event type: in place of the vaccine details it adds
	/// ArsakTilManglendeVaksinering and Varighet after the inherited base elements.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="ManglendeVaksinering", Namespace=@"http://www.kith.no/xmlstds/sysvak")]
	[EditorBrowsableAttribute(EditorBrowsableState.Always)]
	public class ManglendeVaksinering : HendelseBase
	{
		
		[XmlElementAttribute(ElementName="ArsakTilManglendeVaksinering", IsNullable=false, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/sysvak")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __ArsakTilManglendeVaksinering = null;
		
		/// <summary>
		/// Both added fields are CV-typed and omitted while null.
		/// </summary>
		[XmlElementAttribute(ElementName="Varighet", IsNullable=false, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/sysvak")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __Varighet = null;
	}

	
	/// <summary>
	/// Holds a person's Ident, birth date, Kjonn, register status, names and address. Every element
	/// here is optional and left out while null or unspecified.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="Person2", Namespace=@"http://www.kith.no/xmlstds/sysvak")]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class Person2
	{
		
		[XmlElementAttribute(ElementName="Ident", IsNullable=false, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Ident), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/sysvak")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Ident __Ident = null;

		/// <summary>
		/// Follows the same pattern as the event dates: it defaults to construction time, is
		/// written as a date only, and is written only once __FodselsdatoSpecified is true.
		/// </summary>
		[XmlElementAttribute(ElementName="Fodselsdato", DataType="date", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/sysvak")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public System.DateTime __Fodselsdato = System.DateTime.Now;
		[XmlIgnore]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __FodselsdatoSpecified = false;
		[XmlIgnore]
		public System.DateTime Fodselsdato
		{
			get { return __Fodselsdato;}
			// Use this setter rather than the field so that the birth date is actually serialized.
			set {__Fodselsdato=value; __FodselsdatoSpecified=true;}
		}

		/// <summary>
		/// CS-typed; Kjonn and RegisterstatusIFolkeregisteret are each omitted while null.
		/// </summary>
		[XmlElementAttribute(ElementName="Kjonn", IsNullable=false, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/sysvak")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Kjonn = null;

		[XmlElementAttribute(ElementName="RegisterstatusIFolkeregisteret", IsNullable=false, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/sysvak")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __RegisterstatusIFolkeregisteret = null;

		/// <summary>
		/// The three name parts are independent strings, and a null part is skipped, so a person
		/// with no middle name simply has no Mellomnavn element.
		/// </summary>
		[XmlElementAttribute(ElementName="Fornavn", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/sysvak")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __Fornavn;
		
		[XmlElementAttribute(ElementName="Mellomnavn", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/sysvak")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __Mellomnavn;

		[XmlElementAttribute(ElementName="Etternavn", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/sysvak")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __Etternavn;

		[XmlElementAttribute(ElementName="Adresse", IsNullable=false, Type=typeof(Adresse), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/sysvak")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Adresse __Adresse = null;
	}
}
