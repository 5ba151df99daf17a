/// <summary>
/// Interfaces to classes, collections and specialised collections
/// </summary>
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14
{
    /// <summary>
    /// Interface to Class <see cref="AnbefaltVidereTiltakCollection"/>.
    /// </summary>
    public interface IAnbefaltVidereTiltakCollectionParent
    {
        /// <summary>
        /// For each method see <see cref="AnbefaltVidereTiltakCollection"/>.
        /// </summary>
        System.Collections.IEnumerator AnbefaltVidereTiltakEnum
        {
            // Read-only enumerator over the collection below. It gives iteration without exposing
            // the collection for replacement.
            get;
        }

        /// <summary>
        /// For each method see <see cref="AnbefaltVidereTiltakCollection"/>.
        /// </summary>
        XmlClasses.AnbefaltVidereTiltakCollection AnbefaltVidereTiltakCollection
        {
            // The setter replaces the whole collection, not single items.
            get;
            set;
        }
    }

    /// <summary>
    /// Interface to Class <see cref="AndreFagrapporter"/>.
    /// </summary>
    public interface IAndreFagrapporterParent
    {
        /// <summary>
        /// For each method see <see cref="AndreFagrapporter"/>.
        /// </summary>
        XmlClasses.AndreFagrapporter AndreFagrapporter
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface to Class <see cref="AnsvarForRapportCollection"/>.
    /// </summary>
    public interface IAnsvarForRapportCollectionParent
    {
        /// <summary>
        /// For each method see <see cref="AnsvarForRapportCollection"/>.
        /// </summary>
        System.Collections.IEnumerator AnsvarForRapportCollectionEnum
        {
            // The getter yields an ArrayList of untyped items. Callers must cast each item on
            // reading.
            get;
        }

        /// <summary>
        /// For each method see <see cref="AnsvarForRapportCollection"/>.
        /// </summary>
        System.Collections.ArrayList AnsvarForRapportCollection
        {
            // Untyped ArrayList. Any object can be added, so item type checks happen only where
            // the items are read.
            get;
            set;
        }
    }

    /// <summary>
    /// Interface to Class <see cref="AnsvarligCollection"/>.
    /// </summary>
    public interface IAnsvarligCollectionParent
    {
        /// <summary>
        /// For each method see <see cref="AnsvarligCollection"/>.
        /// </summary>
        System.Collections.IEnumerator AnsvarligEnum
        {
            // Enumerates the responsible persons held in the typed collection below.
            get;
        }

        /// <summary>
        /// For each method see <see cref="AnsvarligCollection"/>.
        /// </summary>
        XmlClasses.AnsvarligCollection AnsvarligCollection
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface to Class <see cref="Ansvarlig"/>.
    /// </summary>
    public interface IAnsvarligParent
    {
        /// <summary>
        /// For each method see <see cref="Ansvarlig"/>.
        /// </summary>
        XmlClasses.Ansvarlig Ansvarlig
        {
            // Singular counterpart to the collection parent above, for elements with exactly one
            // Ansvarlig.
            get;
            set;
        }
    }

    /// <summary>
    /// Interface to Class <see cref="AssistertKommunikasjonCollection"/>.
    /// </summary>
    public interface IAssistertKommunikasjonCollectionParent
    {
        /// <summary>
        /// For each method see <see cref="AssistertKommunikasjonCollection"/>.
        /// </summary>
        System.Collections.IEnumerator AssistertKommunikasjonCollectionEnum
        {
            // Enumerates assisted-communication entries. The backing store is an untyped
            // ArrayList.
            get;
        }

        /// <summary>
        /// For each method see <see cref="AssistertKommunikasjonCollection"/>.
        /// </summary>
        System.Collections.ArrayList AssistertKommunikasjonCollection
        {
            // Setting this property replaces the whole list. Items are not merged into the
            // existing list.
            get;
            set;
        }
    }

    /// <summary>
    /// Interface to Class <see cref="AssistertKommunikasjon"/>.
    /// </summary>
    public interface IAssistertKommunikasjonSingleParent
    {
        /// <summary>
        /// For each method see <see cref="AssistertKommunikasjon"/>.
        /// </summary>
        XmlClasses.AssistertKommunikasjon AssistertKommunikasjon
        {
            // Singular form, used where only one AssistertKommunikasjon element is allowed.
            get;
            set;
        }
    }

    /// <summary>
    /// Exposes only an enumerator, with no collection property, so callers can read doses by
    /// schedule but cannot replace them through this interface.
    /// </summary>
    public interface IDoserEtterSkjemaCollectionParent
    {
        System.Collections.IEnumerator DoserEtterSkjemaEnum
        {
            // No setter, so this view is read-only.
            get;
        }
    }

    /// <summary>
    /// Interface to Class <see cref="EksisterendeTjenesteCollection"/>.
    /// </summary>
    public interface IEksisterendeTjenesteCollectionParent
    {
        /// <summary>
        /// For each method see <see cref="EksisterendeTjenesteCollection"/>.
        /// </summary>
        System.Collections.IEnumerator EksisterendeTjenesteCollectionEnum
        {
            // Enumerates existing services held in the ArrayList below.
            get;
        }

        /// <summary>
        /// For each method see <see cref="EksisterendeTjenesteCollection"/>.
        /// </summary>
        System.Collections.ArrayList EksisterendeTjenesteCollection
        {
            // Untyped list. Callers cast each item when reading.
            get;
            set;
        }
    }

    /// <summary>
    /// Interface to Class <see cref="FasteUkedagerCollection"/>.
    /// </summary>
    public interface IFasteUkedagerCollectionParent
    {
        /// <summary>
        /// For each method see <see cref="FasteUkedagerCollection"/>.
        /// </summary>
        System.Collections.IEnumerator FasteUkedagerEnum
        {
            // Fixed weekdays are held as a CSCollection of coded values.
            get;
        }

        /// <summary>
        /// For each method see <see cref="FasteUkedagerCollection"/>.
        /// </summary>
        XmlClasses.CSCollection FasteUkedagerCollection
        {
            // Replacing this collection swaps out all weekday codes at once.
            get;
            set;
        }
    }

    /// <summary>
    /// Interface to Class <see cref="InfoAndreViktigeOpplysninger"/>.
    /// </summary>
    public interface IInfoAndreViktigeOpplysningerParent
    {
        /// <summary>
        /// For each method see <see cref="InfoAndreViktigeOpplysninger"/>.
        /// </summary>
        XmlClasses.InfoAndreViktigeOpplysninger InfoAndreViktigeOpplysninger
        {
            // Single optional section. It may be null when the message carries no such
            // information.
            get;
            set;
        }
    }

    /// <summary>
    /// Interface to Class <see cref="InfoAssistertKommunikasjonCollection"/>.
    /// </summary>
    public interface IInfoAssistertKommunikasjonCollectionParent
    {
        /// <summary>
        /// For each method see <see cref="InfoAssistertKommunikasjonCollection"/>.
        /// </summary>
        System.Collections.IEnumerator InfoAssistertKommunikasjonCollectionEnum
        {
            // Enumerator over the untyped list below.
            get;
        }

        /// <summary>
        /// For each method see <see cref="InfoAssistertKommunikasjonCollection"/>.
        /// </summary>
        System.Collections.ArrayList InfoAssistertKommunikasjonCollection
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Interface to Class <see cref="InfoAvtaleOmLegemiddeladm"/>.
    /// </summary>
    public interface IInfoAvtaleOmLegemiddeladmParent
    {
        /// <summary>
        /// For each method see <see cref="InfoAvtaleOmLegemiddeladm"/>.
        /// </summary>
        XmlClasses.InfoAvtaleOmLegemiddeladm InfoAvtaleOmLegemiddeladm
        {
            // Get only. Callers can read and modify the returned object, but cannot replace it
            // through this interface.
            get;
        }
    }
    /// <summary>
    /// Interface to Class <see cref="InfoInformasjonGittCollection"/>.
    /// </summary>
    public interface IInfoInformasjonGittCollectionParent
    {
        /// <summary>
        /// For each method see <see cref="InfoInformasjonGittCollection"/>.
        /// </summary>
        System.Collections.IEnumerator InfoInformasjonGittEnum
        {
            // Enumerates information-given entries.
            get;
        }

        /// <summary>
        /// For each method see <see cref="InfoInformasjonGittCollection"/>.
        /// </summary>
        System.Collections.ArrayList InfoInformasjonGittCollection
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface to Class <see cref="InfoInformasjonGitt"/>.
    /// </summary>
    public interface IInfoInformasjonGittParent
    {
        /// <summary>
        /// For each method see <see cref="InfoInformasjonGitt"/>.
        /// </summary>
        XmlClasses.InfoInformasjonGitt InformasjonGitt
        {
            // The property is named InformasjonGitt, while its type is InfoInformasjonGitt.
            get;
            set;
        }
    }

    /// <summary>
    /// Interface to Class <see cref="InfoKartleggingFunksjonsniva"/>.
    /// </summary>
    public interface IInfoKartleggingFunksjonsnivaParent
    {
        /// <summary>
        /// For each method see <see cref="InfoKartleggingFunksjonsniva"/>.
        /// </summary>
        XmlClasses.InfoKartleggingFunksjonsniva InfoKartleggingFunksjonsniva
        {
            // Single mapping-of-function-level section.
            get;
            set;
        }
    }

    /// <summary>
    /// Interface to Class <see cref="InfoKontaktepisodeCollection"/>.
    /// </summary>
    public interface IInfoKontaktepisodeCollectionParent
    {
        /// <summary>
        /// For each method see <see cref="InfoKontaktepisodeCollection"/>.
        /// </summary>
        System.Collections.IEnumerator InfoKontaktepisodeEnum
        {
            // Enumerates contact episodes in the typed collection below.
            get;
        }

        /// <summary>
        /// For each method see <see cref="InfoKontaktepisodeCollection"/>.
        /// </summary>
        XmlClasses.InfoKontaktepisodeCollection InfoKontaktepisodeCollection
        {
            // Setting this property replaces all contact episodes.
            get;
            set;
        }
    }

    /// <summary>
    /// Interface to Class <see cref="InfoMedisinskDiagnoseCollection"/>.
    /// </summary>
    public interface IInfoMedisinskDiagnoseCollectionParent
    {
        /// <summary>
        /// For each method see <see cref="InfoMedisinskDiagnoseCollection"/>.
        /// </summary>
        System.Collections.IEnumerator InfoMedisinskDiagnoseEnum
        {
            // Enumerates diagnoses from the untyped ArrayList below.
            get;
        }

        /// <summary>
        /// For each method see <see cref="InfoMedisinskDiagnoseCollection"/>.
        /// </summary>
        System.Collections.ArrayList InfoMedisinskDiagnoseCollection
        {
            // Untyped. Each item needs a cast to InfoMedisinskDiagnose when read.
            get;
            set;
        }
    }

    /// <summary>
    /// Interface to Class <see cref="InfoMedisinskDiagnose"/>.
    /// </summary>
    public interface IInfoMedisinskDiagnoseParent
    {
        /// <summary>
        /// For each method see <see cref="InfoMedisinskDiagnoseCollection"/>.
        /// </summary>
        XmlClasses.InfoMedisinskDiagnose InfoMedisinskDiagnose
        {
            // Singular diagnose element, separate from the collection parent above.
            get;
            set;
        }
    }

    /// <summary>
    /// Interface to Class <see cref="InfoReservasjonCollection"/>.
    /// </summary>
    public interface IInfoReservasjonCollectionParent
    {
        /// <summary>
        /// For each method see <see cref="InfoReservasjonCollection"/>.
        /// </summary>
        System.Collections.IEnumerator InfoReservasjonEnum
        {
            // Enumerator over reservations.
            get;
        }

        /// <summary>
        /// For each method see <see cref="InfoReservasjonCollection"/>.
        /// </summary>
        System.Collections.ArrayList InfoReservasjon
        {
            // The property is named InfoReservasjon, without the Collection suffix, although it
            // holds a list.
            get;
            set;
        }
    }

    /// <summary>
    /// Interface to Class <see cref="InfoVurderingerCollection"/>.
    /// </summary>
    public interface IInfoVurderingerCollectionParent
    {
        /// <summary>
        /// For each method see <see cref="InfoVurderingerCollection"/>.
        /// </summary>
        System.Collections.IEnumerator InfoVurderingerEnum
        {
            // Enumerates assessments in the typed collection below.
            get;
        }

        /// <summary>
        /// For each method see <see cref="InfoVurderingerCollection"/>.
        /// </summary>
        XmlClasses.InfoVurderingerCollection InfoVurderingerCollection
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface to Class <see cref="InformasjonOmForsendelsen"/>.
    /// </summary>
    public interface IInformasjonOmForsendelsenParent
    {
        /// <summary>
        /// For each method see <see cref="InformasjonOmForsendelsen"/>.
        /// </summary>
        XmlClasses.InformasjonOmForsendelsen InformasjonOmForsendelsen
        {
            // Single section describing the shipment itself.
            get;
            set;
        }
    }

    /// <summary>
    /// Interface to Class <see cref="KontaktpersonHelsepersonellCollection"/>.
    /// </summary>
    public interface IKontaktpersonHelsepersonellCollectionParent
    {
        /// <summary>
        /// For each method see <see cref="KontaktpersonHelsepersonellCollection"/>.
        /// </summary>
        System.Collections.IEnumerator KontaktpersonHelsepersonellCollectionEnum
        {
            // Enumerates health-personnel contacts in the untyped list below.
            get;
        }

        /// <summary>
        /// For each method see <see cref="KontaktpersonHelsepersonellCollection"/>.
        /// </summary>
        System.Collections.ArrayList KontaktpersonHelsepersonellCollection
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface to Class <see cref="MedisinskDiagnoseCollection"/>.
    /// </summary>
    public interface IMedisinskDiagnoseCollectionParent
    {
        /// <summary>
        /// For each method see <see cref="MedisinskDiagnoseCollection"/>.
        /// </summary>
        System.Collections.IEnumerator MedisinskDiagnoseEnum
        {
            // Enumerates diagnoses in the typed MedisinskDiagnoseCollection. This is distinct from
            // the Info diagnosis list.
            get;
        }

        /// <summary>
        /// For each method see <see cref="MedisinskDiagnoseCollection"/>.
        /// </summary>
        XmlClasses.MedisinskDiagnoseCollection MedisinskDiagnoseCollection
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface to Class <see cref="MedisinskfagligeOpplysninger"/>.
    /// </summary>
    public interface IMedisinskfagligeOpplysningerParent
    {
        /// <summary>
        /// For each method see <see cref="MedisinskfagligeOpplysninger"/>.
        /// </summary>
        XmlClasses.MedisinskfagligeOpplysninger MedisinskfagligeOpplysninger
        {
            // Single section of medical information.
            get;
            set;
        }
    }

    /// <summary>
    /// Interface to Class <see cref="OpplysningerAndreFaggrupper"/>.
    /// </summary>
    public interface IOpplysningerAndreFaggrupperParent
    {
        /// <summary>
        /// For each method see <see cref="OpplysningerAndreFaggrupper"/>.
        /// </summary>
        XmlClasses.OpplysningerAndreFaggrupper OpplysningerAndreFaggrupper
        {
            // Single section of information from other professional groups.
            get;
            set;
        }
    }

    /// <summary>
    /// Interface to Class <see cref="OpplysningerOmHjelpemidler"/>.
    /// </summary>
    public interface IOpplysningerOmHjelpemidlerParent
    {
        /// <summary>
        /// For each method see <see cref="OpplysningerOmHjelpemidler"/>.
        /// </summary>
        XmlClasses.OpplysningerOmHjelpemidler OpplysningerOmHjelpemidler
        {
            // Single section about assistive aids.
            get;
            set;
        }
    }

    /// <summary>
    /// Interface to Class <see cref="ParorendeForesattCollection"/>.
    /// </summary>
    public interface IParorendeForesattCollectionParent
    {
        /// <summary>
        /// For each method see <see cref="ParorendeForesattCollection"/>.
        /// </summary>
        System.Collections.IEnumerator ParorendeForesattCollectionEnum
        {
            // Enumerates next-of-kin and guardians from an untyped list.
            get;
        }

        /// <summary>
        /// For each method see <see cref="ParorendeForesattCollection"/>.
        /// </summary>
        System.Collections.ArrayList ParorendeForesattCollection
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Parent of sent documents. Its members are spelled SendDokument, not SendtDokument, and
    /// callers must use those names.
    /// </summary>
    public interface ISendtDokumentCollectionParent
    {
        /// <summary>
        /// Enumerator over the list below.
        /// </summary>
        System.Collections.IEnumerator SendDokumentCollectionEnum
        {
            get;
        }

        /// <summary>
        /// Untyped ArrayList. Setting it replaces all sent documents.
        /// </summary>
        System.Collections.ArrayList SendDokumentCollection
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface to Class <see cref="StikkordCollection"/>.
    /// </summary>
    public interface IStikkordCollectionParent
    {
        /// <summary>
        /// For each method see <see cref="StikkordCollection"/>.
        /// </summary>
        System.Collections.IEnumerator StikkordEnum
        {
            // Enumerates keywords from an untyped list.
            get;
        }

        /// <summary>
        /// For each method see <see cref="StikkordCollection"/>.
        /// </summary>
        System.Collections.ArrayList StikkordCollection
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Interface to Class <see cref="Sykepleierdokumentasjon"/>.
    /// </summary>
    public interface ISykepleierdokumentasjonParent
    {
        /// <summary>
        /// For each method see <see cref="Sykepleierdokumentasjon"/>.
        /// </summary>
        XmlClasses.Sykepleierdokumentasjon Sykepleierdokumentasjon
        {
            // Single nursing documentation section.
            get;
            set;
        }
    }
    /// <summary>
    /// Interface to Class <see cref="TidsfestetHendelse"/>.
    /// </summary>
    public interface ITidsfestetHendelseParent
    {
        /// <summary>
        /// For each method see <see cref="TidsfestetHendelse"/>.
        /// </summary>
        XmlClasses.TidsfestetHendelse TidsfestetHendelse
        {
            // Single time-fixed event.
            get;
            set;
        }
    }

    /// <summary>
    /// Interface to Class <see cref="TilleggsopplysningPasient"/>.
    /// </summary>
    public interface ITilleggsopplysningPasientParent
    {
        /// <summary>
        /// For each method see <see cref="TilleggsopplysningPasient"/>.
        /// </summary>
        XmlClasses.TilleggsopplysningPasient TilleggsopplysningPasient
        {
            // Single section of extra patient information.
            get;
            set;
        }
    }

    /// <summary>
    /// Interface to Class <see cref="TiltaksbeskrivelseCollection"/>.
    /// </summary>
    public interface ITiltaksbeskrivelseCollectionParent
    {
        /// <summary>
        /// For each method see <see cref="TiltaksbeskrivelseCollection"/>.
        /// </summary>
        System.Collections.IEnumerator TiltaksbeskrivelseEnum
        {
            // Enumerates measure descriptions in the typed collection below.
            get;
        }

        /// <summary>
        /// For each method see <see cref="TiltaksbeskrivelseCollection"/>.
        /// </summary>
        XmlClasses.TiltaksbeskrivelseCollection TiltaksbeskrivelseCollection
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Interface to Class <see cref="Tiltaksbeskrivelse"/>.
    /// </summary>
    public interface ITiltaksbeskrivelseParent
    {
        /// <summary>
        /// For each method see <see cref="Tiltaksbeskrivelse"/>.
        /// </summary>
        XmlClasses.Tiltaksbeskrivelse Tiltaksbeskrivelse
        {
            // Singular measure description, separate from the collection parent above.
            get;
            set;
        }
    }
}

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.Interfaces
{
    using Common.Interfaces;
    using EPJ.EPJLegemiddel.Interfaces;
    using EPJ.EPJJournalnotat.Interfaces;
    /// <summary>
    /// Defines the interface for an object that can be used for handling Innleggelsesrapport messages.
    /// </summary>
    public interface IInnleggelsesrapportHandler
		: IPomeldingHandlerBase, IEPJLegemiddelMessage, IEPJJournalnotatMessage
    {
        /// <summary>
        /// Target Innleggelsesrapport element so that Set methods set the Innleggelsesrapport element.
        /// and Get methods return information for this eval.
        /// Calling the TargetInnleggelsesrapport method sets the internal pointer. Get-methods defined on this
        /// interface now return the desired values. Calls to Set-methods will alter the contents of the Innleggelsesrapport-element.
        /// </summary>
        void TargetInnleggelsesrapport();
    }
    /// <summary>
    /// Defines the interface for an object that can be used for handling Konsultasjon messages.
    /// </summary>
    public interface IKonsultasjonHandler
		: IPomeldingHandlerBase, IEPJLegemiddelMessage, IEPJJournalnotatMessage
    {
        /// <summary>
        /// Target Konsultasjon element so that Set methods set the Konsultasjon element.
        /// and Get methods return information for this eval.
        /// Calling the TargetKonsultasjon method sets the internal pointer. Get-methods defined on this
        /// interface now return the desired values. Calls to Set-methods will alter the contents of the Konsultasjon-element.
        /// </summary>
        void TargetKonsultasjon();
    }

    /// <summary>
    /// Defines the interface for an object that can be used for handling MeldingFravar messages.
    /// object, like for instance a Web Service, can use to create a new XML MeldingFravar or to parse an existing different stream.
    /// </summary>
    public interface IMeldingFravarHandler
		: IPomeldingHandlerBase, IEPJLegemiddelMessage, IEPJJournalnotatMessage
    {
        /// <summary>
        /// Target MeldingFravar element so that Set methods set the MeldingFravar element.
        /// and Get methods return information for this eval.
        /// Calling the TargetMeldingFravar method sets the internal pointer. Get-methods defined on this
        /// interface now return the desired values. Calls to Set-methods will alter the contents of the MeldingFravar-element.
        /// </summary>
        void TargetMeldingFravar();
    }
    /// <summary>
    /// Defines the interface for an object that can be used for handling OrienteringOmTjenestetilbud messages.
    /// </summary>
    public interface IOrienteringOmTjenestetilbudHandler
		: IPomeldingHandlerBase, IEPJLegemiddelMessage, IEPJJournalnotatMessage
    {
        /// <summary>
        /// Target OrienteringOmTjenestetilbud element so that Set methods set the OrienteringOmTjenestetilbud element.
        /// and Get methods return information for this eval.
        /// Calling the TargetOrienteringOmTjenestetilbud method sets the internal pointer. Get-methods defined on this
        /// interface now return the desired values. Calls to Set-methods will alter the contents of the OrienteringOmTjenestetilbud-element.
        /// </summary>
        void TargetOrienteringOmTjenesteTilbud();
    }

    /// <summary>
    /// Defines the interface for an object that can be used for handling OverforingMedisinskeOpplysninger messages.
    /// object, like for instance a Web Service, can use to create a new XML OverforingMedisinskeOpplysninger or to parse an existing different stream.
    /// </summary>
    public interface IOverforingMedisinskeOpplysningerHandler
		: IPomeldingHandlerBase, IEPJLegemiddelMessage, IEPJJournalnotatMessage
    {
        /// <summary>
        /// Target OverforingMedisinskeOpplysninger element so that Set methods set the OverforingMedisinskeOpplysninger element.
        /// and Get methods return information for this eval.
        /// Calling the TargetOverforingMedisinskeOpplysninger method sets the internal pointer. Get-methods defined on this
        /// interface now return the desired values. Calls to Set-methods will alter the contents of the OverforingMedisinskeOpplysninger-element.
        /// </summary>
        void TargetOverforingMedisinskeOpplysninger();
    }

    /// <summary>
    /// Defines the interface for an object that can be used for handling Pasientlogistikk messages.
    /// object, like for instance a Web Service, can use to create a new XML Pasientlogistikk or to parse an existing different stream.
    /// </summary>
    public interface IPasientlogistikkHandler
		: IPomeldingHandlerBase, IEPJLegemiddelMessage, IEPJJournalnotatMessage
    {
        /// <summary>
        /// Target Pasientlogistikk element so that Set methods set the Pasientlogistikk element.
        /// and Get methods return information for this eval.
        /// Calling the TargetPasientlogistikk method sets the internal pointer. Get-methods defined on this
        /// interface now return the desired values. Calls to Set-methods will alter the contents of the Pasientlogistikk-element.
        /// </summary>

        void TargetPasientlogistikk();
        /// <summary>
        /// Each flag tells whether that sub-message is present, so a caller can choose which Target
        /// method to call next. The third name is spelled Utskrivngsklar as written here.
        /// </summary>
        void GetPasientlogistikk(out bool hasOrienteringOmDod, out bool hasMeldingOmUtskrevetPasient, out bool hasMeldingOmUtskrivngsklarPasient, out bool hasAvmeldingUtskrivningsklarPasient, out bool hasMeldingInnlagtPasient);
        /// <summary>
        /// The Target methods move to an existing sub-element. The matching Add methods create one
        /// and target it.
        /// </summary>
        void TargetOrienteringOmDod();
        void AddOrienteringOmDodTarget();
        /// <summary>
        /// Unlike its sibling Target methods, this one returns bool, letting callers test whether
        /// the element was found.
        /// </summary>
        bool TargetMeldingOmUtskrevetPasient();
        /// <summary>
        /// Creates MeldingOmUtskrevetPasient and makes it the current target for following Set
        /// calls.
        /// </summary>
        void AddMeldingOmUtskrevetPasientTarget();
        /// <summary>
        /// Moves to an existing discharge-ready notice. Check the matching flag from
        /// GetPasientlogistikk before calling.
        /// </summary>
        void TargetMeldingUtskrivningsklarPasient();
        void AddMeldingUtskrivningsklarPasientTarget();
        /// <summary>
        /// Targets the withdrawal of a discharge-ready notice.
        /// </summary>
        void TargetAvmeldingUtskrivningsklarPasient();
        void AddAvmeldingUtskrivningsklarPasientTarget();
        /// <summary>
        /// Targets the admitted-patient notice.
        /// </summary>
        void TargetMeldingInnlagtPasient();
        /// <summary>
        /// Creates the admitted-patient notice and targets it.
        /// </summary>
        void AddMeldingInnlagtPasientTarget();
    }
}
