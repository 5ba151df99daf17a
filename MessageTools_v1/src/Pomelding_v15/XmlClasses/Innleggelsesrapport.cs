namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	using System;
	using System.Xml.Serialization;
	using System.ComponentModel;
	using System.Collections;
	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses;


	#region Class Innleggelsesrapport

	/// <summary>
	/// Innleggelse/overføringsrapport er den mest omfattende rapporten som kan sendes mellom de ulike aktørene.
	/// I dette meldingsformatet vil hele aktiviteten mellom den kommunale helse- og omsorgstjenesten og
	/// spesialist- helsetjenesten kunne fremstilles, f.eks. for en pasient i hjemmesykepleien, en pasient med
	/// nedsatt funksjonsevne eller en pasient som bor på institusjon/sykehjem.
	///
	/// Hvilke deler som utfylles og sendes, må avtales lokalt og i kommunen i samarbeid med f.eks. sykehuset.
	/// Rapporten brukes ved innleggelse til sykehuset/spesialisthelsetjenesten og ved utskrivning til hjemmet
	/// eller til institusjon/sykehjem.
	/// XmlClasses	- Class Innleggelsesrapport	- Local element
	/// </summary>
	[Serializable]
	[XmlRoot("Innleggelsesrapport", IsNullable = false)]
	public class Innleggelsesrapport: TverrfagligRapportBase, IInfoAssistertKommunikasjonCollectionParent, IParorendeForesattCollectionParent, IKontaktpersonHelsepersonellCollectionParent, IAnsvarForRapportCollectionParent, ISendtDokumentCollectionParent, IInfoMedisinskDiagnoseCollectionParent, IOpplysningerAndreFaggrupperParent, IMedisinskfagligeOpplysningerParent, ILegemiddelinfoSingleParent, ILegemiddelinfoCollectionParent, IEksisterendeTjenesteCollectionParent, IOpplysningerOmHjelpemidlerParent
	{
		#region Local variables

		/// <summary>
		/// Each cached enumerator is passed by ref to CollectionHelper.GetEnumerator by its
		/// matching *Enum property, so every collection keeps its own enumerator slot. None of them
		/// is serialized, because XmlSerializer writes only public members.
		/// </summary>
		private IEnumerator _infoAssistertKommunikasjonEnum;
		private IEnumerator _legemiddelinfoEnum;
		private IEnumerator _eksisterendeTjenesteEnum;
		private IEnumerator _tilknyttetEnhetEnum;

		#endregion

	
		#region SubSet elements


		/// <summary>
		/// Opplysninger om rapporten.
		/// </summary>
		[XmlElement(Type=typeof(InformasjonOmForsendelsen), ElementName="InformasjonOmForsendelsen", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public InformasjonOmForsendelsen __InformasjonOmForsendelsen;

		/// <summary>
		/// Tilleggsopplysninger om pasient/bruker.
		/// </summary>
		[XmlElement(Type=typeof(TilleggsopplysningPasient), ElementName="TilleggsopplysningPasient", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public TilleggsopplysningPasient __TilleggsopplysningPasient;

		/// <summary>
		/// Kan inneholde opplysninger om en eller flere pårørende/verge/foresatte og tilhørende kontaktpersoner.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(ParorendeForesatt), ElementName="ParorendeForesatt", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		public ParorendeForesattCollection __ParorendeForesattCollection;

		/// <summary>
		/// Postadresse, e-postadresse og telefon/telefaks til rapportforfatters enhet.
		/// </summary>
		[XmlElement(Type=typeof(TilknyttetEnhet), ElementName="TilknyttetEnhet", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public TilknyttetEnhetCollection __TilknyttetEnhetCollection;

		/// <summary>
		/// Kan inneholde opplysninger om kontaktperson.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(KontaktpersonHelsepersonell), ElementName="KontaktpersonHelsepersonell", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		public KontaktpersonHelsepersonellCollection __KontaktpersonHelsepersonellCollection;

		/// <summary>
		/// Rapportforfatterens navn, yrkestittel og/eller stillingstittel, profesjon og arbeidssted.
		/// </summary>
		[XmlElement(Type=typeof(AnsvarForRapport), ElementName="AnsvarForRapport", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public AnsvarForRapportCollection __AnsvarForRapportCollection;

		/// <summary>
		/// Opplysninger om dokumentet fra overføringstjenesten som kan ensvare til en kopi av en papirjournal.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(SendtDokument), ElementName="SendtDokument", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		public SendtDokumentCollection __SendtDokumentCollection;

		/// <summary>
		/// Avtalt medisinsk diagnose fra innkomstvurdering, evt. liste over aktive problemer.
		/// </summary>
		[XmlElement(Type=typeof(InfoMedisinskDiagnose), ElementName="InfoMedisinskDiagnose", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public InfoMedisinskDiagnoseCollection __InfoMedisinskDiagnoseCollection;

		/// <summary>
		/// Opplysninger om en eller flere legemiddeldoser, preparater og formuleringer, samt eksterne
		/// legemidler.
		/// </summary>
		[XmlElement(Type=typeof(MedisinskfagligeOpplysninger), ElementName="MedisinskfagligeOpplysninger", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public MedisinskfagligeOpplysninger __MedisinskfagligeOpplysninger;

		/// <summary>
		/// A legemiddel som kan knyttes til et Pomelding_vx element. Brukes til medikamentdose- og
		/// medikamentliste.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(Legemiddelinfo), ElementName="Legemiddelinfo", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/epj/epj3/2008-02-20")]
		public LegemiddelinfoCollection __LegemiddelinfoCollection;

		/// <summary>
		/// Diagnose, behandling og oppfølging av pasientens psykiske problemer.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(EksisterendeTjeneste), ElementName="EksisterendeTjeneste", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		public EksisterendeTjenesteCollection __EksisterendeTjenesteCollection;

		/// <summary>
		/// Funksjonsnivå og funksjonsevne.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(InfoKartleggingFunksjonsniva), ElementName="InfoKartleggingFunksjonsniva", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		public InfoKartleggingFunksjonsniva __InfoKartleggingFunksjonsniva;

		/// <summary>
		/// Andre viktige opplysninger som ikke passer inn i de øvrige rapportelementene.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(InfoAndreViktigeOpplysninger), ElementName="InfoAndreViktigeOpplysninger", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		public InfoAndreViktigeOpplysninger __InfoAndreViktigeOpplysninger;

		/// <summary>
		/// Drdne opplysninger i forbindelse med pasientens innleggelse og som kan benyttes når pasienten skrives ut.
		/// </summary>
		[XmlElement(Type=typeof(Sykepleierdokumentasjon), ElementName="Sykepleierdokumentasjon", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Sykepleierdokumentasjon __Sykepleierdokumentasjon;


		/// <summary>
		/// Diagnose, behandling og oppfølging av pasientens psykiske problemer.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(OpplysningerAndreFaggrupper), ElementName="OpplysningerAndreFaggrupper", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		public OpplysningerAndreFaggrupper __OpplysningerAndreFaggrupper;

		/// <summary>
		/// Opplysninger om hjelpemidler, behov for hjelpemidler og samtykke for rekvirering av hjelpemidler.
		/// </summary>
		[XmlElement(Type=typeof(OpplysningerOmHjelpemidler), ElementName="OpplysningerOmHjelpemidler", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public OpplysningerOmHjelpemidler __OpplysningerOmHjelpemidler;

		/// <summary>
		/// Informasjon om pasienten og hvordan vedkommere best mulig kan kommuniseres med.
		/// </summary>
		[XmlElement(Type=typeof(InfoAssistertKommunikasjon), ElementName="InfoAssistertKommunikasjon", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public InfoAssistertKommunikasjonCollection __InfoAssistertKommunikasjonCollection;

		/// <summary>
		/// Informasjon om reservasjoner er gitt av pasienten. Dette kan være reservasjon mot en pårørende som
		/// ellers har fullmakt eller reservasjon for releie opplysninger i forbindelse med journalforing eller
		/// fagtilsyn fra Helsetilsynet.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(InfoReservasjon), ElementName="InfoReservasjon", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		public InfoReservasjonCollection __InfoReservasjonCollection;

		/// <summary>
		/// Kan inneholde informasjon om viktige opplysninger er gitt til verge, evt. en pårørende.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(InfoInformasjonGitt), ElementName="InfoInformasjonGitt", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		public InfoInformasjonGittCollection __InfoInformasjonGittCollection;
		#endregion

		#region Override properties

		/// <summary>
		/// Kan inneholde opplysninger om en eller flere pårørende/verge/foresatte og tilhørende kontaktpersoner.
		/// XmlClasses	- Class Innleggelsesrapport	- Override element ParorendeForesattCollection
		/// </summary>
		[XmlIgnore]
		public override ArrayList ParorendeForesattCollection
		{
			// Returns the serialized backing field itself, not a separate list. Changes made
			// through the returned ArrayList therefore show up in the XML. This compiles only
			// because ParorendeForesattCollection derives from ArrayList.
			get
			{
				return __ParorendeForesattCollection;
			}
			// The value goes through CollectionHelper.Copy by ref instead of being assigned. This
			// lets the backing field keep its declared typed collection while callers supply a
			// plain ArrayList. The same pattern is used by every collection setter in this class.
			set
			{
				// Copy collection
				CollectionHelper.Copy(value, ref __ParorendeForesattCollection);
			}
		}

		/// <summary>
		/// Kan inneholde opplysninger om kontaktperson.
		/// XmlClasses	- Class Innleggelsesrapport	- Override element KontaktpersonHelsepersonellCollection
		/// </summary>
		[XmlIgnore]
		public override ArrayList KontaktpersonHelsepersonellCollection
		{
			// Same pattern as ParorendeForesattCollection: the getter exposes the typed backing
			// field, and the setter fills it through CollectionHelper.Copy.
			get
			{
				return __KontaktpersonHelsepersonellCollection;
			}
			set
			{
				// Copy collection
				CollectionHelper.Copy(value, ref __KontaktpersonHelsepersonellCollection);
			}
		}

		/// <summary>
		/// A legemiddel som kan knyttes til et Pomelding_vx element. Brukes til medikamentdose- og
		/// medikamentliste.
		/// XmlClasses	- Class Innleggelsesrapport	- Local element Legemiddelinfo
		/// </summary>
		[XmlIgnore]
		public Legemiddelinfo Legemiddelinfo
		{
			// Treats the collection as holding at most one relevant Legemiddelinfo, and exposes
			// element 0 as a single value. This backs ILegemiddelinfoSingleParent, alongside the
			// collection view in LegemiddelinfoCollection.
			get
			{
				// Make sure to be initialized
				CollectionHelper.InitCollection(ref __LegemiddelinfoCollection);

				// InitCollection runs first so Count is never read on a null field. An empty
				// collection gives null rather than an exception.
				if (__LegemiddelinfoCollection.Count <= 0)
					return null;

				// Only the first entry is returned; any further entries are reachable only through
				// LegemiddelinfoCollection or LegemiddelinfoEnum.
				return (Legemiddelinfo)__LegemiddelinfoCollection[0];
			}
			// Writes into index 0 of the same backing collection that LegemiddelinfoCollection
			// exposes, so both views see the change.
			set
			{
				// Make sure to be initialized
				CollectionHelper.InitCollection(ref __LegemiddelinfoCollection);
				
				if (__LegemiddelinfoCollection.Count <= 0)
					__LegemiddelinfoCollection.Add(value);
				else
					__LegemiddelinfoCollection[0] = value;
			}
		}

		/// <summary>
		/// Inneholder punktene: 8.7 Funksjonsnivå og funksjonsevne, 8.10 Kontaktperson,
		/// 8.12 Avtalt medisinsk diagnose, 8.13
		/// XmlClasses	- Class Innleggelsesrapport	- Local element OpplysningerAndreFaggrupper
		/// </summary>
		[XmlIgnore]
		public OpplysningerAndreFaggrupper OpplysningerAndreFaggrupper
		{
			// A plain reference pass-through. The object is shared, not copied, and null means the
			// element is left out, since the field is marked IsNullable=false.
			get
			{
				return __OpplysningerAndreFaggrupper;
			}
			set
			{
				__OpplysningerAndreFaggrupper = value;
			}
		}

		/// <summary>
		/// Informasjon om pasienten og hvordan vedkommere best mulig kan kommuniseres med.
		/// XmlClasses	- Class Innleggelsesrapport	- Override element InfoAssistertKommunikasjonCollection
		/// </summary>
		[XmlIgnore]
		public IEnumerator InfoAssistertKommunikasjonCollectionEnum
		{
			get
			{
				// Enumerates through the property rather than the field directly, so it sees the
				// same instance that the getter below returns.
				return CollectionHelper.GetEnumerator(this.InfoAssistertKommunikasjonCollection, ref _infoAssistertKommunikasjonEnum);
			}
		}

		/// <summary>
		/// Informasjon om pasienten og hvordan vedkommere best mulig kan kommuniseres med.
		/// XmlClasses	- Class Innleggelsesrapport	- Override element InfoAssistertKommunikasjonCollection
		/// </summary>
		[XmlIgnore]
		public ArrayList InfoAssistertKommunikasjonCollection
		{
			// Unlike most collection properties here, this one is not an override. It is declared
			// here to satisfy IInfoAssistertKommunikasjonCollectionParent.
			get
			{
				return __InfoAssistertKommunikasjonCollection;
			}
			set
			{
				// Copy collection
				CollectionHelper.Copy(value, ref __InfoAssistertKommunikasjonCollection);
			}
		}

		/// <summary>
		/// Rapportforfatterens navn, yrkestittel og/eller stillingstittel, profesjon og arbeidssted.
		/// XmlClasses	- Class Innleggelsesrapport	- Override element AnsvarForRapportCollection
		/// </summary>
		[XmlIgnore]
		public override ArrayList AnsvarForRapportCollection
		{
			get
			{
				return __AnsvarForRapportCollection;
			}
			set
			{
				// Copy collection
				CollectionHelper.Copy(value, ref __AnsvarForRapportCollection);
			}
		}

		/// <summary>
		/// Opplysninger om dokumentet fra overføringstjenesten som kan ensvare til en kopi av en papirjournal.
		/// XmlClasses	- Class Innleggelsesrapport	- Override element SendDokumentCollection
		/// </summary>
		[XmlIgnore]
		public override ArrayList SendDokumentCollection
		{
			// The property is named SendDokumentCollection, but it reads and writes
			// __SendtDokumentCollection. Rename the two together or not at all, because the field
			// name drives nothing in the XML while the element name "SendtDokument" does.
			get
			{
				return __SendtDokumentCollection;
			}
			set
			{
				// Copy collection
				CollectionHelper.Copy(value, ref __SendtDokumentCollection);
			}
		}

		/// <summary>
		/// Avtalt medisinsk diagnose fra innkomstvurdering, evt. liste over aktive problemer.
		/// XmlClasses	- Class Innleggelsesrapport	- Override element InfoMedisinskDiagnoseCollection
		/// </summary>
		[XmlIgnore]
		public override ArrayList InfoMedisinskDiagnoseCollection
		{
			get
			{
				return __InfoMedisinskDiagnoseCollection;
			}
			set
			{
				// Copy collection
				CollectionHelper.Copy(value, ref __InfoMedisinskDiagnoseCollection);
			}
		}

		/// <summary>
		/// Drdne opplysninger i forbindelse med pasientens innleggelse og som kan benyttes når pasienten skrives ut.
		/// XmlClasses	- Class Pomelding_v15	- Override element Sykepleierdokumentasjon
		/// </summary>
		[XmlIgnore]
		public override Sykepleierdokumentasjon Sykepleierdokumentasjon
		{
			// Single-valued elements such as this one are stored by reference, without
			// CollectionHelper. Setting null drops the element from the output.
			get
			{
				return __Sykepleierdokumentasjon;
			}
			set
			{
				__Sykepleierdokumentasjon = value;
			}
		}

		/// <summary>
		/// Opplysninger om hjemmetjenestens og øvrige tilknyttede hjemmetjenesters medisinskfaglige tilstand,
		/// funksjon og diagnoser. Såfremt opplysninger om pasientens tilstandsbeskrivelse og medisiner er kjent av
		/// fastlege, evt. annen behandler, bør slike opplysninger henvises til.
		/// XmlClasses	- Class Innleggelsesrapport	- Override element MedisinskfagligeOpplysninger
		/// </summary>
		[XmlIgnore]
		public override MedisinskfagligeOpplysninger MedisinskfagligeOpplysninger
		{
			get
			{
				return __MedisinskfagligeOpplysninger;
			}
			set
			{
				__MedisinskfagligeOpplysninger = value;
			}
		}

		/// <summary>
		/// Andre viktige opplysninger som ikke passer inn i de øvrige rapportelementene.
		/// XmlClasses	- Class Innleggelsesrapport	- Override element InfoAndreViktigeOpplysninger
		/// </summary>
		[XmlIgnore]
		public override InfoAndreViktigeOpplysninger InfoAndreViktigeOpplysninger
		{
			get
			{
				return __InfoAndreViktigeOpplysninger;
			}
			set
			{
				__InfoAndreViktigeOpplysninger = value;
			}
		}

		/// <summary>
		/// Funksjonsnivå og funksjonsevne.
		/// XmlClasses	- Class Innleggelsesrapport	- Override element InfoKartleggingFunksjonsniva
		/// </summary>
		[XmlIgnore]
		public override InfoKartleggingFunksjonsniva InfoKartleggingFunksjonsniva
		{
			get
			{
				return __InfoKartleggingFunksjonsniva;
			}
			set
			{
				__InfoKartleggingFunksjonsniva = value;
			}
		}

		/// <summary>
		/// Kan inneholde informasjon om viktige opplysninger er gitt til verge, evt. en pårørende.
		/// XmlClasses	- Class Innleggelsesrapport	- Override element InfoInformasjonGittCollection
		/// </summary>
		[XmlIgnore]
		public override ArrayList InfoInformasjonGittCollection
		{
			get
			{
				return __InfoInformasjonGittCollection;
			}
			set
			{
				// Copy collection
				CollectionHelper.Copy(value, ref __InfoInformasjonGittCollection);
			}
		}

		/// <summary>
		/// Informasjon om reservasjoner er gitt av pasienten. Dette kan være reservasjon mot en pårørende som
		/// ellers har fullmakt eller reservasjon for releie opplysninger i forbindelse med journalforing eller
		/// fagtilsyn fra Helsetilsynet.
		/// XmlClasses	- Class Innleggelsesrapport	- Override element InfoReservasjon
		/// </summary>
		[XmlIgnore]
		public override InfoReservasjonCollection InfoReservasjon
		{
			// The property is named InfoReservasjon but carries the whole
			// InfoReservasjonCollection. The XML element name "InfoReservasjon" comes from the
			// field's attribute, not from this property name.
			get
			{
				return __InfoReservasjonCollection;
			}
			set
			{
				// Copy collection
				CollectionHelper.Copy(value, ref __InfoReservasjonCollection);
			}
		}

		/// <summary>
		/// Opplysninger om rapporten.
		/// XmlClasses	- Class TverrfagligRapportBase	- Override element InformasjonOmForsendelsen
		/// </summary>
		[XmlIgnore]
		public override InformasjonOmForsendelsen InformasjonOmForsendelsen
		{
			// Every property in this class is marked XmlIgnore, and the public __ fields carry the
			// XmlElement attributes. Without XmlIgnore, XmlSerializer would also try to write the
			// properties, and the same data would appear twice.
			get
			{
				return __InformasjonOmForsendelsen;
			}	
			set
			{
				__InformasjonOmForsendelsen = value;
			}
		}

		/// <summary>
		/// Tilleggsopplysninger om pasient/bruker.
		/// XmlClasses	- Class TverrfagligRapportBase	- Override element TilleggsopplysningPasient
		/// </summary>
		[XmlIgnore]
		public override TilleggsopplysningPasient TilleggsopplysningPasient
		{
			get
			{
				return __TilleggsopplysningPasient;
			}	
			set
			{
				__TilleggsopplysningPasient = value;
			}
		}
		#endregion
		#region Local properties

		/// <summary>
		/// XmlClasses  - Class Innleggelsesrapport	- Local element LegemiddelinfoEnum.
		/// </summary>
		[XmlIgnore]
		public IEnumerator LegemiddelinfoEnum
		{
			get
			{
				// Goes through LegemiddelinfoCollection, so it enumerates the same list that the
				// single Legemiddelinfo property reads element 0 from.
				return CollectionHelper.GetEnumerator(this.LegemiddelinfoCollection, ref _legemiddelinfoEnum);
			}
		}

		/// <summary>
		/// A legemiddel som kan knyttes til et Pomelding_vx element. Brukes til medikamentdose- og
		/// medikamentliste.
		/// XmlClasses	- Class Innleggelsesrapport	- Local element LegemiddelinfoCollection
		/// </summary>
		[XmlIgnore]
		public ArrayList LegemiddelinfoCollection
		{
			// The Legemiddelinfo elements use the epj3 namespace from the field attribute, while
			// the other elements use the poKomponent namespace. Moving this data into another
			// field would change the namespace written.
			get
			{
				return __LegemiddelinfoCollection;
			}
			set
			{
				// Copy collection
				CollectionHelper.Copy(value, ref __LegemiddelinfoCollection);
			}
		}

		/// <summary>
		/// XmlClasses  - Class Innleggelsesrapport	- Local element EksisterendeTjenesteEnum.
		/// </summary>
		[XmlIgnore]
		public IEnumerator EksisterendeTjenesteCollectionEnum
		{
			get
			{
				// Uses its own cached slot, _eksisterendeTjenesteEnum, so iterating this
				// collection does not disturb the enumerators of the other collections.
				return CollectionHelper.GetEnumerator(this.EksisterendeTjenesteCollection, ref _eksisterendeTjenesteEnum);
			}
		}

		/// <summary>
		/// Diagnose, behandling og oppfølging av pasientens psykiske problemer.
		/// XmlClasses	- Class Innleggelsesrapport	- Local element EksisterendeTjenesteCollection
		/// </summary>
		[XmlIgnore]
		public ArrayList EksisterendeTjenesteCollection
		{
			get
			{
				return __EksisterendeTjenesteCollection;
			}
			set
			{
				// Copy collection
				CollectionHelper.Copy(value, ref __EksisterendeTjenesteCollection);
			}
		}

		/// <summary>
		/// Opplysninger om hjelpemidler, behov for hjelpemidler og samtykke for rekvirering av hjelpemidler.
		/// XmlClasses	- Class Innleggelsesrapport	- Local element OpplysningerOmHjelpemidler
		/// </summary>
		[XmlIgnore]
		public OpplysningerOmHjelpemidler OpplysningerOmHjelpemidler
		{
			get
			{
				return __OpplysningerOmHjelpemidler;
			}
			set
			{
				__OpplysningerOmHjelpemidler = value;
			}
		}

		/// <summary>
		/// Postadresse, e-postadresse og telefon/telefaks til rapportforfatters enhet.
		/// XmlClasses	- Class TverrfagligRapportBase	- Override element TilknyttetEnhetEnum
		/// </summary>
		[XmlIgnore]
		public override IEnumerator TilknyttetEnhetEnum
		{
			get
			{
				// Overrides the base report's enumerator and caches it in _tilknyttetEnhetEnum,
				// which belongs to this class.
				return CollectionHelper.GetEnumerator(this.TilknyttetEnhetCollection, ref _tilknyttetEnhetEnum);
			}
		}

		/// <summary>
		/// Postadresse, e-postadresse og telefon/telefaks til rapportforfatters enhet.
		/// XmlClasses	- Class TverrfagligRapportBase	- Override element TilknyttetEnhetCollection
		/// </summary>
		[XmlIgnore]
		public override TilknyttetEnhetCollection TilknyttetEnhetCollection
		{
			get
			{
				// The return type is TilknyttetEnhetCollection rather than ArrayList, as the base
				// TverrfagligRapportBase declares. The setter still fills the field through
				// CollectionHelper.Copy like the others.
				return __TilknyttetEnhetCollection;
			}
			set
			{
				// Copy collection
				CollectionHelper.Copy(value, ref __TilknyttetEnhetCollection);
			}
		}
		#endregion
	}

	#endregion
}
