/*
 * Plain data classes that XmlSerializer maps to and from the elements of a message. Each public
 * double-underscore field carries the XmlElement attribute that fixes its element name, qualified
 * form and XSD data type. The properties are marked XmlIgnore, so they never reach the XML
 * themselves and only read and write the backing fields. For a value-type field X, the serializer
 * pairs it with the bool field XSpecified: it writes the element only when that flag is true, and
 * it sets the flag when it reads the element. The property setters raise the flag, so a value is
 * written only if it is assigned through the property, or if the flag is set by hand.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
	/// <summary>
	/// Groups a decimal score with two free-text fields. XmlRoot naming applies only when an
	/// instance is serialized as the document root; when the class is nested, the element name
	/// comes from the referring field's XmlElement attribute.
	/// </summary>
	[System.Serializable()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName = "SamletVurderingFunksjonsniva", IsNullable = false)]
	public class SamletVurderingFunksjonsniva
	{
		/// <summary>
		/// DataType decimal writes the value in XSD form, such as 2.5, regardless of the current
		/// culture's decimal separator.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName = "Pleietyngde", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "decimal")]
		public decimal __Pleietyngde;

		/// <summary>
		/// The name is the field name plus Specified, which is how XmlSerializer links it to
		/// __Pleietyngde. Left false, the element is omitted even when __Pleietyngde holds a real
		/// value such as 0.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public bool __PleietyngdeSpecified;

		/// <summary>
		/// Reference fields need no flag. A null string is not written, since IsNullable is false,
		/// and an empty string is written as an empty element.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName = "VurderingPleietyngde", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		public string __VurderingPleietyngde;

		[System.Xml.Serialization.XmlElement(ElementName = "Merknad", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		public string __Merknad;

		[System.Xml.Serialization.XmlIgnore()]
		public decimal Pleietyngde {
			get {
				return this.__Pleietyngde;
			}
			// Setting the property, even to 0, marks the value present. This property cannot mark
			// it absent again; only clearing __PleietyngdeSpecified directly does that.
			set {
				this.__Pleietyngde = value;
				this.__PleietyngdeSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnore()]
		public string VurderingPleietyngde {
			get {
				return this.__VurderingPleietyngde;
			}
			set {
				this.__VurderingPleietyngde = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore()]
		public string Merknad {
			get {
				return this.__Merknad;
			}
			set {
				this.__Merknad = value;
			}
		}
	}

	/// <summary>
	/// Date range for one diagnosis. Both dates use DataType date, so only the calendar day is
	/// written and any time of day is dropped.
	/// </summary>
	[System.Serializable()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName = "TidsperiodeDiagnose", IsNullable = false)]
	public class TidsperiodeDiagnose
	{
		[System.Xml.Serialization.XmlElement(ElementName = "StartdatoDiagnose", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "date")]
		public System.DateTime __StartdatoDiagnose;

		[System.Xml.Serialization.XmlIgnore()]
		public bool __StartdatoDiagnoseSpecified;

		[System.Xml.Serialization.XmlElement(ElementName = "SluttdatoDiagnose", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "date")]
		public System.DateTime __SluttdatoDiagnose;

		[System.Xml.Serialization.XmlIgnore()]
		public bool __SluttdatoDiagnoseSpecified;

		/// <summary>
		/// This field has no wrapper property and no Specified flag. The nested diagnosis is
		/// written when the field is non-null and omitted when it is null.
		/// </summary>
		[System.Xml.Serialization.XmlElement(Type = typeof(MedisinskDiagnose), ElementName = "MedisinskDiagnose", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public MedisinskDiagnose __MedisinskDiagnose;

		[System.Xml.Serialization.XmlIgnore()]
		public System.DateTime StartdatoDiagnose {
			get {
				return this.__StartdatoDiagnose;
			}
			set {
				this.__StartdatoDiagnose = value;
				this.__StartdatoDiagnoseSpecified = true;
			}
		}

		/// <summary>
		/// UTC view of the same stored value. The getter uses ToUniversalTime, which treats a value
		/// of Kind Unspecified as local time.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public System.DateTime StartdatoDiagnoseUtc {
			get {
				return this.__StartdatoDiagnose.ToUniversalTime();
			}
			set {
				// The value is stored as local time, so the written day can shift. At UTC+1, 23:30
				// UTC on one day becomes 00:30 local on the next day, and that next day is what is
				// serialized. A value of Kind Local passes through ToLocalTime unchanged.
				this.__StartdatoDiagnose = value.ToLocalTime();
				this.__StartdatoDiagnoseSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnore()]
		public System.DateTime SluttdatoDiagnose {
			get {
				return this.__SluttdatoDiagnose;
			}
			set {
				this.__SluttdatoDiagnose = value;
				this.__SluttdatoDiagnoseSpecified = true;
			}
		}

		/// <summary>
		/// Applies the same UTC conversion as StartdatoDiagnoseUtc to the end date, and setting it
		/// also marks the end date present.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public System.DateTime SluttdatoDiagnoseUtc {
			get {
				return this.__SluttdatoDiagnose.ToUniversalTime();
			}
			set {
				this.__SluttdatoDiagnose = value.ToLocalTime();
				this.__SluttdatoDiagnoseSpecified = true;
			}
		}

		/// <summary>
		/// Seeds both dates with the current local time but leaves both Specified flags false, so a
		/// new instance writes neither date until a property is set. After deserializing a message
		/// that lacks these elements, the fields still hold the construction time, so check the
		/// flags before trusting the values.
		/// </summary>
		public TidsperiodeDiagnose()
		{
			this.__StartdatoDiagnose = System.DateTime.Now;
			this.__SluttdatoDiagnose = System.DateTime.Now;
		}
	}

	/// <summary>
	/// Carries a place of contact both as a coded value and as free text; each is written only when
	/// non-null.
	/// </summary>
	[System.Serializable()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName = "TilleggsinfoKontaktepisode", IsNullable = false)]
	public class TilleggsinfoKontaktepisode
	{
		/// <summary>
		/// No property wraps this field, so callers assign it directly.
		/// </summary>
		[System.Xml.Serialization.XmlElement(Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName = "StedForKontaktepisode", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __StedForKontaktepisode;

		[System.Xml.Serialization.XmlElement(ElementName = "StedForKontakt", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		public string __StedForKontakt;

		[System.Xml.Serialization.XmlIgnore()]
		public string StedForKontakt {
			get {
				return this.__StedForKontakt;
			}
			set {
				this.__StedForKontakt = value;
			}
		}
	}

	/// <summary>
	/// Follow-up details: two yes/no answers and three free-text fields. Each yes/no answer has its
	/// own Specified flag, so an unset answer is omitted rather than written as false.
	/// </summary>
	[System.Serializable()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName = "OpplysningerRelevantOppfolging", IsNullable = false)]
	public class OpplysningerRelevantOppfolging
	{
		[System.Xml.Serialization.XmlElement(ElementName = "BandasjemateriellEngangsutstyr", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
		public bool __BandasjemateriellEngangsutstyr;

		[System.Xml.Serialization.XmlIgnore()]
		public bool __BandasjemateriellEngangsutstyrSpecified;

		[System.Xml.Serialization.XmlElement(ElementName = "HjelpLegemiddeladm", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
		public bool __HjelpLegemiddeladm;

		[System.Xml.Serialization.XmlIgnore()]
		public bool __HjelpLegemiddeladmSpecified;

		[System.Xml.Serialization.XmlElement(ElementName = "EndringFunksjonsnivaa", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		public string __EndringFunksjonsnivaa;

		[System.Xml.Serialization.XmlElement(ElementName = "MerknadTilBandasjemateriell", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		public string __MerknadTilBandasjemateriell;

		[System.Xml.Serialization.XmlElement(ElementName = "MerknadTilLegemiddeladministrering", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		public string __MerknadTilLegemiddeladministrering;

		[System.Xml.Serialization.XmlIgnore()]
		public bool BandasjemateriellEngangsutstyr {
			get {
				return this.__BandasjemateriellEngangsutstyr;
			}
			set {
				this.__BandasjemateriellEngangsutstyr = value;
				this.__BandasjemateriellEngangsutstyrSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnore()]
		public bool HjelpLegemiddeladm {
			get {
				return this.__HjelpLegemiddeladm;
			}
			set {
				this.__HjelpLegemiddeladm = value;
				this.__HjelpLegemiddeladmSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnore()]
		public string EndringFunksjonsnivaa {
			get {
				return this.__EndringFunksjonsnivaa;
			}
			set {
				this.__EndringFunksjonsnivaa = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore()]
		public string MerknadTilBandasjemateriell {
			get {
				return this.__MerknadTilBandasjemateriell;
			}
			set {
				this.__MerknadTilBandasjemateriell = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore()]
		public string MerknadTilLegemiddeladministrering {
			get {
				return this.__MerknadTilLegemiddeladministrering;
			}
			set {
				this.__MerknadTilLegemiddeladministrering = value;
			}
		}
	}

	/// <summary>
	/// A single diagnosis: a main-diagnosis marker with a Specified flag, a code of the Kith CV
	/// type, and a description.
	/// </summary>
	[System.Serializable()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName = "MedisinskDiagnose", IsNullable = false)]
	public class MedisinskDiagnose
	{
		[System.Xml.Serialization.XmlElement(ElementName = "Hoveddiagnose", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
		public bool __Hoveddiagnose;

		[System.Xml.Serialization.XmlIgnore()]
		public bool __HoveddiagnoseSpecified;

		/// <summary>
		/// The code is exposed only through this field, and a null code leaves the element out.
		/// </summary>
		[System.Xml.Serialization.XmlElement(Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName = "Diagnosekode", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __Diagnosekode;

		[System.Xml.Serialization.XmlElement(ElementName = "DiagnoseBeskrivelse", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		public string __DiagnoseBeskrivelse;

		[System.Xml.Serialization.XmlIgnore()]
		public bool Hoveddiagnose {
			get {
				return this.__Hoveddiagnose;
			}
			set {
				this.__Hoveddiagnose = value;
				this.__HoveddiagnoseSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnore()]
		public string DiagnoseBeskrivelse {
			get {
				return this.__DiagnoseBeskrivelse;
			}
			set {
				this.__DiagnoseBeskrivelse = value;
			}
		}
	}

	/// <summary>
	/// Pairs a status of the Kith CS type with a Hjelpemiddelbeskrivelse. Neither has a property,
	/// so both are assigned as fields, and each is omitted when null.
	/// </summary>
	[System.Serializable()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName = "StatusHjelpemiddel", IsNullable = false)]
	public class StatusHjelpemiddel
	{
		[System.Xml.Serialization.XmlElement(Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName = "Status", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Status;

		[System.Xml.Serialization.XmlElement(Type = typeof(Hjelpemiddelbeskrivelse), ElementName = "Hjelpemiddelbeskrivelse", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Hjelpemiddelbeskrivelse __Hjelpemiddelbeskrivelse;
	}

	/// <summary>
	/// Holds one optional string. With nothing set, an instance serializes with no child element.
	/// </summary>
	[System.Serializable()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName = "StedForHendelse", IsNullable = false)]
	public class StedForHendelse
	{
		[System.Xml.Serialization.XmlElement(ElementName = "StedHendelse", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		public string __StedHendelse;

		[System.Xml.Serialization.XmlIgnore()]
		public string StedHendelse {
			get {
				return this.__StedHendelse;
			}
			set {
				this.__StedHendelse = value;
			}
		}
	}

	/// <summary>
	/// Each flag has its own Specified field. For example, PasientInformert can be sent as true
	/// while ParorendeInformert is left out entirely.
	/// </summary>
	[System.Serializable()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName = "InformertOm", IsNullable = false)]
	public class InformertOm
	{
		[System.Xml.Serialization.XmlElement(ElementName = "PasientInformert", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
		public bool __PasientInformert;

		[System.Xml.Serialization.XmlIgnore()]
		public bool __PasientInformertSpecified;

		[System.Xml.Serialization.XmlElement(ElementName = "ParorendeInformert", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
		public bool __ParorendeInformert;

		[System.Xml.Serialization.XmlIgnore()]
		public bool __ParorendeInformertSpecified;

		[System.Xml.Serialization.XmlIgnore()]
		public bool PasientInformert {
			get {
				return this.__PasientInformert;
			}
			set {
				this.__PasientInformert = value;
				this.__PasientInformertSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnore()]
		public bool ParorendeInformert {
			get {
				return this.__ParorendeInformert;
			}
			set {
				this.__ParorendeInformert = value;
				this.__ParorendeInformertSpecified = true;
			}
		}
	}

	/// <summary>
	/// Earlier illness: a chronic-condition flag, free text and a code.
	/// </summary>
	[System.Serializable()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName = "TidligereSykdomFragment", IsNullable = false)]
	public class TidligereSykdomFragment
	{
		[System.Xml.Serialization.XmlElement(ElementName = "FunksjonshemmingKroniskSykdom", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
		public bool __FunksjonshemmingKroniskSykdom;

		[System.Xml.Serialization.XmlIgnore()]
		public bool __FunksjonshemmingKroniskSykdomSpecified;

		[System.Xml.Serialization.XmlElement(ElementName = "TidligereSykdom", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		public string __TidligereSykdom;

		/// <summary>
		/// No property wraps this code, so it is set on the field, and a null value is not written.
		/// </summary>
		[System.Xml.Serialization.XmlElement(Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName = "Diagnosekode", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __Diagnosekode;

		[System.Xml.Serialization.XmlIgnore()]
		public bool FunksjonshemmingKroniskSykdom {
			get {
				return this.__FunksjonshemmingKroniskSykdom;
			}
			set {
				this.__FunksjonshemmingKroniskSykdom = value;
				this.__FunksjonshemmingKroniskSykdomSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnore()]
		public string TidligereSykdom {
			get {
				return this.__TidligereSykdom;
			}
			set {
				this.__TidligereSykdom = value;
			}
		}
	}

	/// <summary>
	/// Records when a measure was carried out and whether it can be ended, plus a remark.
	/// </summary>
	[System.Serializable()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName = "GjennomforingAvTiltak", IsNullable = false)]
	public class GjennomforingAvTiltak
	{
		/// <summary>
		/// DataType date drops the time of day on output, so only the day reaches the message even
		/// though the field holds a full DateTime.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName = "UtfortTidspunkt", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "date")]
		public System.DateTime __UtfortTidspunkt;

		[System.Xml.Serialization.XmlIgnore()]
		public bool __UtfortTidspunktSpecified;

		[System.Xml.Serialization.XmlElement(ElementName = "TiltakKanTermineres", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
		public bool __TiltakKanTermineres;

		[System.Xml.Serialization.XmlIgnore()]
		public bool __TiltakKanTermineresSpecified;

		[System.Xml.Serialization.XmlElement(ElementName = "Merknad", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		public string __Merknad;

		[System.Xml.Serialization.XmlIgnore()]
		public System.DateTime UtfortTidspunkt {
			get {
				return this.__UtfortTidspunkt;
			}
			set {
				this.__UtfortTidspunkt = value;
				this.__UtfortTidspunktSpecified = true;
			}
		}

		/// <summary>
		/// Converts the same way as the diagnosis-date UTC properties: the getter returns UTC, and
		/// the setter stores local time and marks the value present.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public System.DateTime UtfortTidspunktUtc {
			get {
				return this.__UtfortTidspunkt.ToUniversalTime();
			}
			set {
				this.__UtfortTidspunkt = value.ToLocalTime();
				this.__UtfortTidspunktSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnore()]
		public bool TiltakKanTermineres {
			get {
				return this.__TiltakKanTermineres;
			}
			set {
				this.__TiltakKanTermineres = value;
				this.__TiltakKanTermineresSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnore()]
		public string Merknad {
			get {
				return this.__Merknad;
			}
			set {
				this.__Merknad = value;
			}
		}

		/// <summary>
		/// Only the date is seeded, with the current time. __UtfortTidspunktSpecified stays false,
		/// so nothing is written until UtfortTidspunkt or UtfortTidspunktUtc is set.
		/// </summary>
		public GjennomforingAvTiltak()
		{
			this.__UtfortTidspunkt = System.DateTime.Now;
		}
	}

	/// <summary>
	/// One assessment of a function area: two coded values of the Kith CV type, held only in
	/// fields, and a text wrapped by a property.
	/// </summary>
	[System.Serializable()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName = "Enkeltvurdering", IsNullable = false)]
	public class Enkeltvurdering
	{
		/// <summary>
		/// The element name contains å, which XmlSerializer writes as is, because XML names allow
		/// non-ASCII letters. An incoming element must carry exactly this name for the value to be
		/// read.
		/// </summary>
		[System.Xml.Serialization.XmlElement(Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName = "Funksjonsområde", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __Funksjonsområde;

		[System.Xml.Serialization.XmlElement(Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName = "KodetVurdering", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __KodetVurdering;

		[System.Xml.Serialization.XmlElement(ElementName = "VurderingTekst", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		public string __VurderingTekst;

		[System.Xml.Serialization.XmlIgnore()]
		public string VurderingTekst {
			get {
				return this.__VurderingTekst;
			}
			set {
				this.__VurderingTekst = value;
			}
		}
	}
}
