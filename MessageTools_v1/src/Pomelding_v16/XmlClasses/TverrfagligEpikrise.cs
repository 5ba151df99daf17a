/*
 * Maps a TverrfagligEpikrise message onto XmlSerializer. Each public double-underscore field
 * carries one XML element. A single-item field maps to one element, and a collection field is
 * written as repeated sibling elements named after its item type, with no wrapper element. The
 * XmlIgnore properties in the Parser members region read those same fields. Their collection
 * setters pass the incoming list and a ref to the field into CollectionHelper.Copy. Each Enum
 * property pairs one collection with its own private enumerator field, which is passed by ref into
 * CollectionHelper.GetEnumerator so the helper can read or replace it between calls.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
    /// <summary>
    /// Samhandlingsapplikasjonens Epikrise er svarutformidling, organisatorisk spesifik info om pasient kan likevel være med. Dette knyttes mot Lifecare epikrise, som inneholder informasjon om pasientens sykehusopphold, og foregang i behandlingen.
    /// </summary>
    [Serializable()]
    [XmlRoot(ElementName = "TverrfagligEpikrise", IsNullable = false)]
    public class TverrfagligEpikrise : TverrfagligRapportBase,
        IInfoAssistertKommunikasjonCollectionParent,
        IParorendeForesattCollectionParent, 
        IKontaktpersonHelsepersonellCollectionParent,
        IOpplysningerAndreFaggrupperCollectionParent, 
        ISykepleierdokumentasjonParent, 
        IOpplysningerOmHjelpemidlerParent, 
        ITjenesteBehovCollectionParent,
        ITypeInnholdIMeldingParent,
        IOpplysningOppholdCollectionParent,
        ILegemiddelinfoCollectionParent
    {
        /// <summary>
        /// Enumerator cache used only by InfoAssistertKommunikasjonCollectionEnum, through the ref
        /// passed to CollectionHelper.GetEnumerator. Each collection needs its own cache field,
        /// because sharing one would let iteration over one collection overwrite the state of
        /// another.
        /// </summary>
        private IEnumerator _infoAssistertKommunikasjonEnum;
        /// <summary>
        /// Enumerator cache used only by OpplysningerAndreFaggrupperEnum. It starts as null, its
        /// default, so the first GetEnumerator call always receives an empty slot for this
        /// collection.
        /// </summary>
        private IEnumerator _opplysningerAndreFaggrupperEnum;

        /// <summary>
        /// Private field InformasjonOmForsendelsen
        /// </summary>
        [XmlElement(
            Type = typeof(InformasjonOmForsendelsen),
            ElementName = "InformasjonOmForsendelsen",
            IsNullable = false,
            Form = System.Xml.Schema.XmlSchemaForm.Qualified,
            Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01"
            )]
        public InformasjonOmForsendelsen __InformasjonOmForsendelsen;

        /// <summary>
        /// Eventuelle tilleggsopplysninger om pasienten som meldingen omhandler.
        /// </summary>
        [XmlElement(
            Type = typeof(TilleggsopplysningPasient),
            ElementName = "TilleggsopplysningPasient",
            IsNullable = false,
            Form = System.Xml.Schema.XmlSchemaForm.Qualified,
            Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01"
            )]
        public TilleggsopplysningPasient __TilleggsopplysningPasient;

        /// <summary>
        /// Informasjon om parørende eller foresatte til pasienten som meldingen omhandler. Informasjonen om parørende eller foresatte er bruker opplyst. Med parørende mener vi her pasientens ektefelle, samboer, kjæreste eller andre personer i somatiske sykehus og på sykehjem/institusjon/omsorgsbolig som pasienten vil at skal motta informasjon om hans/hennes sykdom (Pbl. §3-2 (1)).
        /// </summary>
        [XmlElement(
            Type = typeof(ParorendeForesatt),
            ElementName = "ParorendeForesatt",
            IsNullable = false,
            Form = System.Xml.Schema.XmlSchemaForm.Qualified,
            Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01"
            )]
        public ParorendeForesattCollection __ParorendeForesattCollection;

        /// <summary>
        /// Private field TilknyttetEnhet
        /// </summary>
        [XmlElement(
            Type = typeof(TilknyttetEnhet),
            ElementName = "TilknyttetEnhet",
            IsNullable = false,
            Form = System.Xml.Schema.XmlSchemaForm.Qualified,
            Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01"
            )]
        public TilknyttetEnhetCollection __TilknyttetEnhetCollection;

        /// <summary>
        /// En person som pasienten har bedt at skal få informasjon om pasienten.
        /// </summary>
        [XmlElement(
            Type = typeof(KontaktpersonHelsepersonell),
            ElementName = "KontaktpersonHelsepersonell",
            IsNullable = false,
            Form = System.Xml.Schema.XmlSchemaForm.Qualified,
            Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01"
            )]
        public KontaktpersonHelsepersonellCollection __KontaktpersonHelsepersonellCollection;

        /// <summary>
        /// Melding sendt til pasienten eller om pasienten.
        /// </summary>
        [XmlElement(
            Type = typeof(AnsvarForRapport),
            ElementName = "AnsvarForRapport",
            IsNullable = false,
            Form = System.Xml.Schema.XmlSchemaForm.Qualified,
            Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01"
            )]
        public AnsvarForRapportCollection __AnsvarForRapportCollection;

        /// <summary>
        /// En referanse til det/de dokumenter som er blitt sendt med melding.
        /// </summary>
        [XmlElement(
            Type = typeof(SendtDokument),
            ElementName = "SendtDokument",
            IsNullable = false,
            Form = System.Xml.Schema.XmlSchemaForm.Qualified,
            Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01"
            )]
        public SendtDokumentCollection __SendtDokumentCollection;

        /// <summary>
  /// Angir hvilken prosedyre den informasjon som meldingen inneholder er gitt på bakgrunn av.
  /// </summary>
  [XmlElement(
   Type = typeof(TypeInnholdIMelding),
   ElementName = "TypeInnholdIMelding",
   IsNullable = false,
      Form = System.Xml.Schema.XmlSchemaForm.Qualified,
   Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01"
  )]
  public TypeInnholdIMelding __TypeInnholdIMelding;

        /// <summary>
        /// Informasjon om oppholdet til pasienten som meldingen omhandler.
        /// </summary>
        [XmlElement(
            Type = typeof(OpplysningOpphold),
            ElementName = "OpplysningOpphold",
            IsNullable = false,
            Form = System.Xml.Schema.XmlSchemaForm.Qualified,
            Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01"
            )]
        public OpplysningOppholdCollection __OpplysningOppholdCollection;

        /// <summary>
    /// Informasjon om medisinsk diagnose/diagnosekode. Blokker som inneholder medisinsk diagnose eller diagnosekoder fra diagnoseterminologier, f.eks ICD, ICF, Klassifikasjon av ortopediske prosedyrer (NCSP).
    /// </summary>
    [XmlElement(
      Type = typeof(InfoMedisinskDiagnose),
      ElementName = "InfoMedisinskDiagnose",
      IsNullable = false,
      Form = System.Xml.Schema.XmlSchemaForm.Qualified,
      Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01"
    )]
    public InfoMedisinskDiagnoseCollection __InfoMedisinskDiagnoseCollection;

        /// <summary>
    /// Klinisk informasjon, direkte knyttet til sykdommen.
    /// </summary>
    [XmlElement(
      Type = typeof(MedisinskfagligeOpplysninger),
      ElementName = "MedisinskfagligeOpplysninger",
      IsNullable = false,
      Form = System.Xml.Schema.XmlSchemaForm.Qualified,
      Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01"
    )]
    public MedisinskfagligeOpplysninger __MedisinskfagligeOpplysninger;

        /// <summary>
        /// Unlike its neighbours, this element is bound to the EPJ medication namespace from the
        /// imported EPJLegemiddel types rather than the PO component namespace. On deserialization,
        /// XmlSerializer matches Legemiddelinfo elements only in that namespace, so changing it
        /// would leave the collection empty for incoming messages.
        /// </summary>
        [XmlElement(Type=typeof(Legemiddelinfo), ElementName="Legemiddelinfo", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/epj/epj3/2008-02-20")]
        public LegemiddelinfoCollection __LegemiddelinfoCollection;

        /// <summary>
        /// Eventuelt andre viktige informasjoner.
        /// </summary>
        [XmlElement(
            Type = typeof(InfoAndreViktigeOpplysninger),
            ElementName = "InfoAndreViktigeOpplysninger",
            IsNullable = false,
            Form = System.Xml.Schema.XmlSchemaForm.Qualified,
            Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01"
            )]
        public InfoAndreViktigeOpplysninger __InfoAndreViktigeOpplysninger;

        /// <summary>
        /// Sykepleierens dokumentasjon omhandler pasientens sykepleiebehov og planlagte sykepleietiltak. Sykepleierens dokumentasjon er ofte knyttet til NOMESCO 9000 Helsetjenester: TILDELING AV SYKPLEIETID const V2
        /// </summary>
        [XmlElement(
            Type = typeof(Sykepleierdokumentasjon),
            ElementName = "Sykepleierdokumentasjon",
            IsNullable = false,
            Form = System.Xml.Schema.XmlSchemaForm.Qualified,
            Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01"
            )]
        public Sykepleierdokumentasjon __Sykepleierdokumentasjon;

        /// <summary>
        /// Private field OpplysningerAndreFaggrupper
        /// </summary>
        [XmlElement(
            Type = typeof(OpplysningerAndreFaggrupper),
            ElementName = "OpplysningerAndreFaggrupper",
            IsNullable = false,
            Form = System.Xml.Schema.XmlSchemaForm.Qualified,
            Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01"
            )]
        public OpplysningerAndreFaggrupperCollection __OpplysningerAndreFaggrupperCollection;

        /// <summary>
        /// Informasjon om hvordan pasienten fungerte i daglige gjøremål før sykehusoppholdet.
        /// </summary>
        [XmlElement(
            Type = typeof(InfoKartleggingFunksjonsniva),
            ElementName = "InfoKartleggingFunksjonsniva",
            IsNullable = false,
            Form = System.Xml.Schema.XmlSchemaForm.Qualified,
            Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01"
            )]
        public InfoKartleggingFunksjonsniva __InfoKartleggingFunksjonsniva;

        /// <summary>
        /// Angir behov for tjenester, f.eks. hjemmesykepleie.
        /// </summary>
        [XmlElement(
            Type = typeof(TjenesteBehov),
            ElementName = "TjenesteBehov",
            IsNullable = false,
            Form = System.Xml.Schema.XmlSchemaForm.Qualified,
            Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01"
            )]
        public TjenesteBehovCollection __TjenesteBehovCollection;

        /// <summary>
    /// Informasjon om hva pasient og parørende har fått av informasjon før utskriving fra spesialisthelsetjenesten.
    /// </summary>
    [XmlElement(
      Type = typeof(InfoInformasjonGitt),
      ElementName = "InfoInformasjonGitt",
      IsNullable = false,
      Form = System.Xml.Schema.XmlSchemaForm.Qualified,
      Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01"
    )]
    public InfoInformasjonGittCollection __InfoInformasjonGittCollection;

        /// <summary>
        /// Informasjon om hvilke assisterte kommunikasjonsmetoder som pasienten/klienten benytter og hvilke hjelpemidler som brukes i kommunikasjonen med hjelpetjenten.
        /// </summary>
        [XmlElement(
            Type = typeof(InfoAssistertKommunikasjon),
            ElementName = "InfoAssistertKommunikasjon",
            IsNullable = false,
            Form = System.Xml.Schema.XmlSchemaForm.Qualified,
            Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01"
            )]
        public InfoAssistertKommunikasjonCollection __InfoAssistertKommunikasjonCollection;

        /// <summary>
        /// Informasjon om pasienten ønsker å reservere seg mot kommersiell reklame.
        /// </summary>
        [XmlElement(
            Type = typeof(InfoReservasjon),
            ElementName = "InfoReservasjon",
            IsNullable = false,
            Form = System.Xml.Schema.XmlSchemaForm.Qualified,
            Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01"
            )]
        public InfoReservasjonCollection __InfoReservasjonCollection;

        /// <summary>
        /// Informasjon om plan for “oppfølgingstiltak/kontrolltimer”.
        /// </summary>
        [XmlElement(
            Type = typeof(InfoKontrolltime),
            ElementName = "InfoKontrolltime",
            IsNullable = false,
            Form = System.Xml.Schema.XmlSchemaForm.Qualified,
            Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01"
            )]
        public InfoKontrolltimeCollection __InfoKontrolltimeCollection;

        /// <summary>
        /// Informasjon om hjelpemidler som pasienten har hatt med seg fra hjemmet. Skal også gi informasjon om behovet for hjelpemidler under bosetting/ sykehusoppholdet.
        /// </summary>
        [XmlElement(
            Type = typeof(OpplysningerOmHjelpemidler),
            ElementName = "OpplysningerOmHjelpemidler",
            IsNullable = false,
            Form = System.Xml.Schema.XmlSchemaForm.Qualified,
            Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01"
            )]
        public OpplysningerOmHjelpemidler __OpplysningerOmHjelpemidler;


        #region Parser members

        /// <summary>
        /// XmlIgnore stops XmlSerializer from also writing this public read/write property. Without
        /// it, the ParorendeForesatt elements already produced from the backing field would appear
        /// twice. The same reason holds for every XmlIgnore in this region.
        /// </summary>
        [XmlIgnore]
        public override ArrayList ParorendeForesattCollection
        {
            // Returns the typed field as ArrayList, so the field's collection type must stay
            // assignable to ArrayList. When the message had no such elements, the field is null
            // and so is the result.
            get { return __ParorendeForesattCollection; }
            // The setter never assigns value directly. It hands value and a ref to the field to
            // CollectionHelper.Copy, which decides what the field holds afterwards, including when
            // value is null.
            set { CollectionHelper.Copy(value, ref __ParorendeForesattCollection); }
        }

        /// <summary>
        /// Same getter and Copy-based setter pattern as ParorendeForesattCollection, backed by the
        /// KontaktpersonHelsepersonell field.
        /// </summary>
        [XmlIgnore]
        public override ArrayList KontaktpersonHelsepersonellCollection
        {
            get { return __KontaktpersonHelsepersonellCollection; }
            set { CollectionHelper.Copy(value, ref __KontaktpersonHelsepersonellCollection); }
        }

        /// <summary>
        /// The override means the base class declares this member, so code holding only a
        /// TverrfagligRapportBase reaches the AnsvarForRapport field through it.
        /// </summary>
        [XmlIgnore]
        public override ArrayList AnsvarForRapportCollection
        {
            get { return __AnsvarForRapportCollection; }
            set { CollectionHelper.Copy(value, ref __AnsvarForRapportCollection); }
        }

        /// <summary>
        /// The property is named SendDokument, while the field and XML element are SendtDokument.
        /// The name is fixed by the base member it overrides, so renaming it here alone would not
        /// compile.
        /// </summary>
        [XmlIgnore]
        public override ArrayList SendDokumentCollection
        {
            get { return __SendtDokumentCollection; }
            set { CollectionHelper.Copy(value, ref __SendtDokumentCollection); }
        }

        /// <summary>
        /// Diagnosis blocks are exposed as ArrayList. Items added through the returned list land in
        /// the same field the serializer writes.
        /// </summary>
        [XmlIgnore]
        public override ArrayList InfoMedisinskDiagnoseCollection
        {
            get { return __InfoMedisinskDiagnoseCollection; }
            set { CollectionHelper.Copy(value, ref __InfoMedisinskDiagnoseCollection); }
        }

        /// <summary>
        /// Single-element members like this one are plain assignments with no helper. Setting null
        /// makes XmlSerializer omit the Sykepleierdokumentasjon element, because the field is
        /// declared with IsNullable false.
        /// </summary>
        [XmlIgnore]
        public override Sykepleierdokumentasjon Sykepleierdokumentasjon
        {
            get { return __Sykepleierdokumentasjon; }
            set { __Sykepleierdokumentasjon = value; }
        }

        /// <summary>
        /// Plain field access. A null value omits MedisinskfagligeOpplysninger from the output
        /// rather than writing an empty element.
        /// </summary>
        [XmlIgnore]
        public override MedisinskfagligeOpplysninger MedisinskfagligeOpplysninger
        {
            get { return __MedisinskfagligeOpplysninger; }
            set { __MedisinskfagligeOpplysninger = value; }
        }

        /// <summary>
        /// This is not an override, so it exists only on this class. It reads through the
        /// OpplysningerAndreFaggrupperCollection property, so it sees whatever that getter returns.
        /// </summary>
        [XmlIgnore]
        public IEnumerator OpplysningerAndreFaggrupperEnum
        {
            // On the first read, the cache field is still null. Any enumerator the helper stores
            // there is passed back in on later reads, so callers of this property on one instance
            // work against the same cached slot.
            get { return CollectionHelper.GetEnumerator(this.OpplysningerAndreFaggrupperCollection, ref this._opplysningerAndreFaggrupperEnum); }
        }

        /// <summary>
        /// Unlike the override properties above, this one is typed as
        /// OpplysningerAndreFaggrupperCollection rather than ArrayList. Callers therefore get the
        /// specific collection type without a cast.
        /// </summary>
        [XmlIgnore]
        public OpplysningerAndreFaggrupperCollection OpplysningerAndreFaggrupperCollection
        {
            get { return __OpplysningerAndreFaggrupperCollection; }
            set { CollectionHelper.Copy(value, ref __OpplysningerAndreFaggrupperCollection); }
        }

        /// <summary>
        /// Plain single-element access. Null omits InfoAndreViktigeOpplysninger on serialization.
        /// </summary>
        [XmlIgnore]
        public override InfoAndreViktigeOpplysninger InfoAndreViktigeOpplysninger
        {
            get { return __InfoAndreViktigeOpplysninger; }
            set { __InfoAndreViktigeOpplysninger = value; }
        }

        /// <summary>
        /// Plain single-element access to the functional-level mapping block, overriding the base
        /// member so base-typed code can reach it.
        /// </summary>
        [XmlIgnore]
        public override InfoKartleggingFunksjonsniva InfoKartleggingFunksjonsniva
        {
            get { return __InfoKartleggingFunksjonsniva; }
            set { __InfoKartleggingFunksjonsniva = value; }
        }

        /// <summary>
        /// Collection override returned as ArrayList. The Copy-based setter routes replacements
        /// into the typed InfoInformasjonGitt field.
        /// </summary>
        [XmlIgnore]
        public override ArrayList InfoInformasjonGittCollection
        {
            get { return __InfoInformasjonGittCollection; }
            set { CollectionHelper.Copy(value, ref __InfoInformasjonGittCollection); }
        }

        /// <summary>
        /// The name ends in CollectionEnum, unlike the other Enum properties here, so callers must
        /// use this exact spelling. It enumerates through the InfoAssistertKommunikasjonCollection
        /// property below.
        /// </summary>
        [XmlIgnore]
        public IEnumerator InfoAssistertKommunikasjonCollectionEnum
        {
            get { return CollectionHelper.GetEnumerator(this.InfoAssistertKommunikasjonCollection, ref this._infoAssistertKommunikasjonEnum); }
        }

        /// <summary>
        /// Exposed as ArrayList but not an override. The setter still writes into the typed field
        /// through CollectionHelper.Copy, so the serializer sees replacements.
        /// </summary>
        [XmlIgnore]
        public ArrayList InfoAssistertKommunikasjonCollection
        {
            get { return __InfoAssistertKommunikasjonCollection; }
            set { CollectionHelper.Copy(value, ref __InfoAssistertKommunikasjonCollection); }
        }

        /// <summary>
        /// The name has no Collection suffix, yet it is backed by the collection field with a
        /// Copy-based setter. It therefore behaves like the other collection properties, not like a
        /// single-element one.
        /// </summary>
        [XmlIgnore]
        public override InfoReservasjonCollection InfoReservasjon
        {
            get { return __InfoReservasjonCollection; }
            set { CollectionHelper.Copy(value, ref __InfoReservasjonCollection); }
        }

        /// <summary>
        /// Enumerator cache for OpplysningOppholdEnum, declared next to the one property that uses
        /// it.
        /// </summary>
        private IEnumerator _opplysningOppholdEnum;
        /// <summary>
        /// This property has no XmlIgnore attribute, unlike its neighbours. It is get-only and
        /// exposes only an enumerator over the stay-information collection.
        /// </summary>
        public IEnumerator OpplysningOppholdEnum
        {
            // Passes the field directly rather than the property. The OpplysningOppholdCollection
            // getter returns this same field, so both paths reach the same collection.
            get { return CollectionHelper.GetEnumerator(this.__OpplysningOppholdCollection, ref this._opplysningOppholdEnum); }
        }

        /// <summary>
        /// Enumerator cache for InfoKontrolltimeEnum. It is touched only through the ref in that
        /// getter.
        /// </summary>
        private IEnumerator _infoKontrolltimeEnum;
        /// <summary>
        /// No InfoKontrolltime collection property exists in this class. Apart from the public
        /// field itself, this enumerator is the only typed access to the follow-up appointment
        /// items.
        /// </summary>
        public IEnumerator InfoKontrolltimeEnum
        {
            // The field is passed directly. When no InfoKontrolltime elements were read, it is
            // null, and the helper receives null as its collection argument.
            get { return CollectionHelper.GetEnumerator(this.__InfoKontrolltimeCollection, ref this._infoKontrolltimeEnum); }
        }

        /// <summary>
        /// Plain override over the shipment-information field. Null omits the element because
        /// IsNullable is false.
        /// </summary>
        [XmlIgnore]
        public override InformasjonOmForsendelsen InformasjonOmForsendelsen
        {
            get { return __InformasjonOmForsendelsen; }
            set { __InformasjonOmForsendelsen = value; }
        }

        /// <summary>
        /// Plain override over the supplementary patient-information field, with the same
        /// null-omits-element rule.
        /// </summary>
        [XmlIgnore]
        public override TilleggsopplysningPasient TilleggsopplysningPasient
        {
            get { return __TilleggsopplysningPasient; }
            set { __TilleggsopplysningPasient = value; }
        }

        /// <summary>
        /// Not an override, so only code typed as TverrfagligEpikrise can reach this member through
        /// a property.
        /// </summary>
        [XmlIgnore]
        public OpplysningerOmHjelpemidler OpplysningerOmHjelpemidler
        {
            // Returns the single aids-information element directly. It is null when the message
            // carried none.
            get { return __OpplysningerOmHjelpemidler; }
            set { __OpplysningerOmHjelpemidler = value; }
        }

        /// <summary>
        /// Enumerator cache for TilknyttetEnhetEnum, separate from the caches of every other
        /// collection.
        /// </summary>
        private IEnumerator _tilknyttetEnhetEnum;

        [XmlIgnore]
        public override IEnumerator TilknyttetEnhetEnum
        {
            // Goes through the TilknyttetEnhetCollection property, so the helper sees the same
            // field that setter last filled via Copy.
            get { return CollectionHelper.GetEnumerator(this.TilknyttetEnhetCollection, ref this._tilknyttetEnhetEnum); }
        }

        [XmlIgnore]
        public override TilknyttetEnhetCollection TilknyttetEnhetCollection
        {
            // Returns the typed field without conversion. Null means no TilknyttetEnhet elements
            // were present.
            get { return __TilknyttetEnhetCollection; }
            // Replacement goes through CollectionHelper.Copy with a ref to the field, matching the
            // other collection setters.
            set { CollectionHelper.Copy(value, ref __TilknyttetEnhetCollection); }
        }

        /// <summary>
        /// Non-override typed access to service-need items, kept in the field that serializes as
        /// repeated TjenesteBehov elements.
        /// </summary>
        [XmlIgnore]
        public TjenesteBehovCollection TjenesteBehovCollection
        {
            get { return __TjenesteBehovCollection; }
            // Copy-based setter, so TjenesteBehovEnum and the serializer both observe what the
            // helper leaves in the field.
            set { CollectionHelper.Copy(value, ref __TjenesteBehovCollection); }
        }

        /// <summary>
        /// Enumerator cache for TjenesteBehovEnum, kept apart so that iterating service needs does
        /// not disturb any other cached enumerator.
        /// </summary>
        private IEnumerator _tjenesteBehovEnum;

        [XmlIgnore]
        public IEnumerator TjenesteBehovEnum
        {
            // Reads through the TjenesteBehovCollection property, so it shares the helper's view
            // of that field.
            get { return CollectionHelper.GetEnumerator(this.TjenesteBehovCollection, ref this._tjenesteBehovEnum); }
        }

        /// <summary>
        /// Plain single-element access to the procedure type. It is not an override, so it is
        /// reachable only through this class.
        /// </summary>
        [XmlIgnore]
        public TypeInnholdIMelding TypeInnholdIMelding
        {
            get { return __TypeInnholdIMelding; }
            // Direct assignment. Null drops TypeInnholdIMelding from the serialized output.
            set { __TypeInnholdIMelding = value;}
        }

        /// <summary>
        /// Typed access to stay-information items, the same field OpplysningOppholdEnum enumerates.
        /// </summary>
        [XmlIgnore]
        public OpplysningOppholdCollection OpplysningOppholdCollection
        {
            get { return __OpplysningOppholdCollection; }
            // Copy-based setter. Items placed here serialize as repeated OpplysningOpphold
            // elements under the root.
            set { CollectionHelper.Copy(value, ref __OpplysningOppholdCollection); }
        }

        /// <summary>
        /// Enumerator cache for LegemiddelinfoEnum, used only through the ref in that getter.
        /// </summary>
        private IEnumerator _legemiddelinfoEnum;
        [XmlIgnore]
        public IEnumerator LegemiddelinfoEnum
        {
            // Enumerates through the LegemiddelinfoCollection property, which returns the
            // medication field unchanged.
            get { return CollectionHelper.GetEnumerator(this.LegemiddelinfoCollection, ref this._legemiddelinfoEnum); }
        }

        /// <summary>
        /// Returns the medication field typed as ArrayList. Items set here serialize in the EPJ
        /// namespace given on the field's XmlElement, not the PO component namespace.
        /// </summary>
        [XmlIgnore]
        public ArrayList LegemiddelinfoCollection
        {
            get { return __LegemiddelinfoCollection; }
            // Replacement is routed through CollectionHelper.Copy into the medication field, like
            // every other collection setter in this class.
            set { CollectionHelper.Copy(value, ref __LegemiddelinfoCollection); }
        }
        #endregion
    }
}
