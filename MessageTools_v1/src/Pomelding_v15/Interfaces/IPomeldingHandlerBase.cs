/*
 * Defines the large member set that every handler interface in this namespace extends. It also
 * inherits six further interfaces, so an implementer must provide their members as well. Members
 * are grouped by section name into three kinds. Target and TargetNext methods take no data, and
 * many of them return bool. Get and GetNext methods hand data back through out parameters. Add
 * methods take data as arguments. In most groups, the Get out list and the Add argument list share
 * names and order, so read values can be passed straight back; the exceptions are noted below. The
 * System import supplies DateTime and Nullable.
 */
using System;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.Interfaces;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.Interfaces
{
    /// <summary>
    /// This is a base interface for Pomelding_v15 handlers.
    /// </summary>
    public interface IPomeldingHandlerBase : IPartialMessage, IMessage, ICommonHandler, ICommonMessage, IEPJLegemiddelMessage, IEPJJournalnotatMessage
    {
        /// <summary>
        /// TargetInformasjonOmForsendelsen neither takes nor returns anything, so unlike most
        /// Target methods here it gives the caller no result to branch on.
        /// </summary>
        void TargetInformasjonOmForsendelsen();

        /// <summary>
        /// Returns four values, but AddInformasjonOmForsendelsen takes only the first three.
        /// has_Foresporsel is output only, a plain bool with no matching Add parameter.
        /// </summary>
        void GetInformasjonOmForsendelsen(out string forsendelsesstatus, out Nullable<bool> forbeholdOmVideresending, out Nullable<bool> svarPaaForesporsel, out bool has_Foresporsel);
        void AddInformasjonOmForsendelsen(string forsendelsesstatus, Nullable<bool> forbeholdOmVideresending, Nullable<bool> svarPaaForesporsel);

        /// <summary>
        /// Returns a bool alongside twelve out values. AddForesporsel takes the same twelve in the
        /// same order, so the out variables can be passed straight back. Only fraDato and tilDato
        /// are nullable; everything else is a string.
        /// </summary>
        bool GetForesporsel(out string typeForesp, out string typeForespKodeverk, out string formaal, out string formaalKodeverk, out string hastegrad, out string typeJournalinfo, out string typeJournalinfoKodeverk, out string sporsmal, out string begrunnelse, out Nullable<DateTime> fraDato, out Nullable<DateTime> tilDato, out string refDokIdForesp);
        void AddForesporsel(string typeForesp, string typeForespKodeverk, string formaal, string formaalKodeverk, string hastegrad, string typeJournalinfo, string typeJournalinfoKodeverk, string sporsmal, string begrunnelse, Nullable<DateTime> fraDato, Nullable<DateTime> tilDato, string refDokIdForesp);

        /// <summary>
        /// borAlene is a nullable bool, so it can hold true, false or null. The Add counterpart
        /// keeps the same three-parameter order: sivilStatus, borAlene, sprak.
        /// </summary>
        bool GetTilleggsopplysningPasient(out string sivilStatus, out Nullable<bool> borAlene, out string sprak);
        void AddTilleggsopplysningPasient(string sivilStatus, Nullable<bool> borAlene, string sprak);

        /// <summary>
        /// In this trio only TargetNextParorendeForesatt returns a value. GetParorendeForesatt has
        /// no result of its own, so that bool is the only success signal this group gives.
        /// </summary>
        bool TargetNextParorendeForesatt();
        void GetParorendeForesatt(out string slektskap, out string omsorgsfunksjon, out string merknad);
        void AddParorendeForesatt(string slektskap, string omsorgsfunksjon, string merknad);

        /// <summary>
        /// Same TargetNext, Get and Add shape as the group above, reduced to a single merknad
        /// string.
        /// </summary>
        bool TargetNextKontaktpersonHelsepersonell();
        void GetKontaktpersonHelsepersonell(out string merknad);
        void AddKontaktpersonHelsepersonell(string merknad);

        /// <summary>
        /// godkjentDato is nullable. Get and Add share the order godkjentDato, typeRelasjon,
        /// merknad.
        /// </summary>
        bool TargetNextAnsvarForRapport();
        void GetAnsvarForRapport(out Nullable<DateTime> godkjentDato, out string typeRelasjon, out string merknad);
        void AddAnsvarForRapport(Nullable<DateTime> godkjentDato, string typeRelasjon, string merknad);

        /// <summary>
        /// SendtDokument has no separate Target method: GetNextSendtDokument both returns the bool
        /// and supplies the six values. jaNei is a non-nullable bool, so it cannot be left unset.
        /// AddSendtDokument takes the six values in the same order.
        /// </summary>
        bool GetNextSendtDokument(out string opplysning, out bool jaNei, out Nullable<DateTime> datoSendt, out string typeMottager, out string navnMottager, out string merknad);
        void AddSendtDokument(string opplysning, bool jaNei, Nullable<DateTime> datoSendt, string typeMottager, string navnMottager, string merknad);
        
        /// <summary>
        /// This section declares no data-carrying members: a bool Target, a bool TargetNext and a
        /// parameterless Add...Target.
        /// </summary>
        bool TargetMedisinskfagligeOpplysninger();
        bool TargetNextMedisinskfagligeOpplysninger();
        void AddMedisinskfagligeOpplysningerTarget();

        /// <summary>
        /// The three strings go in the order blodtype, rhesusgruppe, merknad on both sides, and
        /// GetRegistrertBlodtype returns nothing.
        /// </summary>
        void GetRegistrertBlodtype(out string blodtype, out string rhesusgruppe, out string merknad);
        void AddRegistrertBlodtype(string blodtype, string rhesusgruppe, string merknad);

        /// <summary>
        /// Only a bool Target and a parameterless Add...Target are declared for
        /// Sykepleierdokumentasjon.
        /// </summary>
        bool TargetSykepleierdokumentasjon();

        void AddSykepleierdokumentasjonTarget();

        bool TargetInfoMedisinskDiagnose();
        bool TargetNextInfoMedisinskDiagnose();
        void AddInfoMedisinskDiagnoseTarget();
        /// <summary>
        /// Diagnoses can be read two ways: GetMedisinskDiagnose returns no result, while
        /// GetNextMedisinskDiagnose adds a bool. Both use the Add order hovedDiagnose,
        /// diagnoseKode, diagnoseKodeverk, diagnoseBeskrivelse, and hovedDiagnose is a non-nullable
        /// bool.
        /// </summary>
        void AddMedisinskDiagnose(bool hovedDiagnose, string diagnoseKode, string diagnoseKodeverk, string diagnoseBeskrivelse);
        void GetMedisinskDiagnose(out bool hovedDiagnose, out string diagnoseKode, out string diagnoseKodeverk, out string diagnoseBeskrivelse);
        bool GetNextMedisinskDiagnose(out bool hovedDiagnose, out string diagnoseKode, out string diagnoseKodeverk, out string diagnoseBeskrivelse);

        /// <summary>
        /// Here the method named AddAnsvarligTarget itself takes the four values, while
        /// GetAnsvarlig returns nothing. ekstern is a non-nullable bool and tidspunktForHendelse is
        /// nullable. TargetAnsvarlig and TargetNextAnsvarlig both return bool.
        /// </summary>
        void GetAnsvarlig(out string typeHendelse, out Nullable<DateTime> tidspunktForHendelse, out bool ekstern, out string merknad);
        void AddAnsvarligTarget(string typeHendelse, Nullable<DateTime> tidspunktForHendelse, bool ekstern, string merknad);        
        bool TargetNextAnsvarlig();
        bool TargetAnsvarlig();

        bool TargetInfoKartleggingFunksjonsniva();
        void AddInfoKartleggingFunksjonsnivaTarget();

        /// <summary>
        /// Both sides take three strings in the same order. The third out value, named merkad,
        /// therefore lines up positionally with the merknad argument of the Add method.
        /// </summary>
        void GetSamletVurderingFunksjonsniva(out string pleietyngde, out string vurderingPleietyngde, out string merkad);
        void AddSamletVurderingFunksjonsniva(string pleietyngde, string vurderingPleietyngde, string merknad);

        /// <summary>
        /// GetNextKartlagtFunksjon returns bool with three strings. AddKartlagtFunksjon takes them
        /// in the same order: funksjonsvariabel, vurdering, merknad.
        /// </summary>
        bool GetNextKartlagtFunksjon(out string funksjonsvariabel, out string vurdering, out string merknad);
        void AddKartlagtFunksjon(string funksjonsvariabel, string vurdering, string merknad);

        /// <summary>
        /// Both dates are nullable on both sides, so an entry can carry framsattDato while
        /// trukketTilbakeDato stays null. The Get and Add...Target order matches.
        /// </summary>
        bool TargetNextReservasjonOnske();
        void GetReservasjonOnske(out string gjelder, out Nullable<DateTime> framsattDato, out Nullable<DateTime> trukketTilbakeDato, out string merknad);
        void AddReservasjonOnskeTarget(string gjelder, Nullable<DateTime> framsattDato, Nullable<DateTime> trukketTilbakeDato, string merknad);

        /// <summary>
        /// Only a bool TargetNext and a parameterless Add...Target are declared for
        /// InfoAssistertKommunikasjon.
        /// </summary>
        bool TargetNextInfoAssistertKommunikasjon();
        void AddInfoAssistertKommunikasjonTarget();

        /// <summary>
        /// TargetAssistertKommunikasjon returns nothing, while TargetNextAssistertKommunikasjon
        /// returns bool. Get and Add...Target share five values in the same order. horselsvikt and
        /// synsvikt are nullable bools, and behovOpphortDato is a nullable date.
        /// </summary>
        void TargetAssistertKommunikasjon();
        bool TargetNextAssistertKommunikasjon();
        void GetAssistertKommunikasjon(out Nullable<bool> horselsvikt, out Nullable<bool> synsvikt, out string behovTolkSprak, out Nullable<DateTime> behovOpphortDato, out string merknad);
        void AddAssistertKommunikasjonTarget(Nullable<bool> horselsvikt, Nullable<bool> synsvikt, string behovTolkSprak, Nullable<DateTime> behovOpphortDato, string merknad);

        /// <summary>
        /// KategoriHelsepersonell is capitalised in both signatures. The order matches
        /// positionally, but C# named arguments are case-sensitive, so a caller naming it must use
        /// that exact casing.
        /// </summary>
        void GetTiltaksbeskrivelse(out string intervensjonTiltaksbeskrivelse, out string KategoriHelsepersonell, out Nullable<DateTime> evalueringsTidspunkt, out string merknad);
        void AddTiltaksbeskrivelseTarget(string intervensjonTiltaksbeskrivelse, string KategoriHelsepersonell, Nullable<DateTime> evalueringsTidspunkt, string merknad);

        /// <summary>
        /// GetNextIntervensjonTiltakKode returns bool with one string. AddIntervensjonTiltakKode
        /// takes one code string per call, so several codes need several calls.
        /// </summary>
        bool GetNextIntervensjonTiltakKode(out string intervensjonTiltakKode);
        void AddIntervensjonTiltakKode(string intervensjonTiltakKode);

        /// <summary>
        /// utforingsTidspunkt and tiltakKanTermineres are both nullable. Get and Add share the
        /// order utforingsTidspunkt, tiltakKanTermineres, merknad.
        /// </summary>
        bool GetNextGjennomforingAvTiltak(out Nullable<DateTime> utforingsTidspunkt, out Nullable<bool> tiltakKanTermineres, out string merknad);
        void AddGjennomforingAvTiltak(Nullable<DateTime> utforingsTidspunkt, Nullable<bool> tiltakKanTermineres, string merknad);

        /// <summary>
        /// Unlike most Get methods with a Target partner, GetPlanlagtGjennomforingTiltak returns
        /// bool as well as its five values. gjentakelsesIntervall is a string rather than a number,
        /// and etterBehov is a nullable bool.
        /// </summary>
        bool TargetPlanlagtGjennomforingTiltak();
        bool GetPlanlagtGjennomforingTiltak(out Nullable<DateTime> planlagtStart, out Nullable<DateTime> planlagtSlutt, out string gjentakelsesIntervall, out string gjentakelsesIntervallEnhet, out Nullable<bool> etterBehov);
        void AddPlanlagtGjennomforingTiltakTarget(Nullable<DateTime> planlagtStart, Nullable<DateTime> planlagtSlutt, string gjentakelsesIntervall, string gjentakelsesIntervallEnhet, Nullable<bool> etterBehov);

        /// <summary>
        /// The write side is named AddNextFasteUkedager rather than AddFasteUkedager. Each call
        /// takes one ukedag string.
        /// </summary>
        bool GetNextFasteUkedager(out string ukedag);
        void AddNextFasteUkedager(string ukedag);

        bool TargetNextTiltaksbeskrivelse();
        bool TargetTiltaksbeskrivelse();

        /// <summary>
        /// InformasjonGitt has two member sets. The Info-prefixed ones
        /// (AddInfoInformasjonGittTarget, TargetInfoInformasjonGitt, TargetNextInfoInformasjonGitt)
        /// carry no data. The plain ones carry four values, in which muntligInformasjon is a
        /// non-nullable bool and informasjonGittDato a nullable date, in the same order on Get and
        /// Add.
        /// </summary>
        void AddInfoInformasjonGittTarget();
        bool TargetNextInformasjonGitt();
        void GetInformasjonGitt(out string typeInformasjon, out string beskrivelseInformasjon, out bool muntligInformasjon, out Nullable<DateTime> informasjonGittDato);
        void AddInformasjonGittTarget(string typeInformasjon, string beskrivelseInformasjon, bool muntligInformasjon, Nullable<DateTime> informasjonGittDato);

        bool TargetNextInfoInformasjonGitt();
        bool TargetInfoInformasjonGitt();

        bool TargetOpplysningerAndreFaggrupper();
        bool TargetNextOpplysningerAndreFaggrupper();
        void AddOpplysningerAndreFaggrupperTarget();

        bool TargetNextAnbefaltVidereTiltak();
        void AddAnbefaltVidereTiltakTarget();


        /// <summary>
        /// behandlingStart is the only nullable value. The three strings follow it in the same
        /// order in Get and Add...Target.
        /// </summary>
        bool TargetAndreFagrapporter();
        void GetAndreFagrapporter(out Nullable<DateTime> behandlingStart, out string statusInnleggelse, out string statusBehandlingsstart, out string forventetStatusUtskrivning);
        void AddAndreFagrapporterTarget(Nullable<DateTime> behandlingStart, string statusInnleggelse, string statusBehandlingsstart, string forventetStatusUtskrivning);

        /// <summary>
        /// TargetInfoAvtaleOmLegemiddeladm returns bool, but TargetAvtaleOmAdmLegemidler returns
        /// nothing. GetAvtaleOmAdmLegemidler returns bool with two non-nullable flags and merknad,
        /// in the same order that Add...Target takes.
        /// </summary>
        void AddInfoAvtaleOmLegemiddeladmTarget();
        bool TargetInfoAvtaleOmLegemiddeladm();
        void TargetAvtaleOmAdmLegemidler();
        bool GetAvtaleOmAdmLegemidler(out bool avtaleAdmLegemidler, out bool avtaleAdmMultidose, out string merknad);
        void AddAvtaleOmAdmLegemidlerTarget(bool avtaleAdmLegemidler, bool avtaleAdmMultidose, string merknad);


        /// <summary>
        /// AdmInstrukser carries a single utleveringsform string through Get and Add...Target.
        /// </summary>
        bool TargetAdmInstrukser();
        void GetAdmInstrukser(out string utleveringsform);
        void AddAdmInstrukserTarget(string utleveringsform);

        void AddInfoFraSykepleierTarget();
        bool TargetInfoFraSykepleier();
        /// <summary>
        /// Returns bool plus two nullable flags and endringFunksjonsnivaa.
        /// AddOpplysningerRelevantOppfolging takes them in the same order.
        /// </summary>
        bool GetOpplysningerRelevantOppfolging(out Nullable<bool> bandasjemateriellEngangsutstyr, out Nullable<bool> hjelpLegemiddeladm, out string endringFunksjonsnivaa);
        void AddOpplysningerRelevantOppfolging(Nullable<bool> bandasjemateriellEngangsutstyr, Nullable<bool> hjelpLegemiddeladm, string endringFunksjonsnivaa);

        void AddInfoMaalForventetResTarget();
        bool TargetNextInfoMaalForventetRes();
        /// <summary>
        /// GetInnholdMaaldokument yields seven values, but AddInnholdMaaldokumentTarget takes nine,
        /// with a Kodeverk string after maalForventetResultat and another after
        /// forventetGradMaaloppnaaelse. The out list therefore cannot be passed positionally to
        /// Add, and those two Kodeverk values are not returned here.
        /// </summary>
        void GetInnholdMaaldokument(out string maalForventetResultat, out string forventetGradMaaloppnaaelse, out string beskrivelse, out string kategoriHelsepersonell, out Nullable<DateTime> forventesOppnaadd, out Nullable<DateTime> fraDato, out Nullable<DateTime> tilDato);

        void AddInnholdMaaldokumentTarget(string maalForventetResultat, string maalForventetResultatKodeverk, string forventetGradMaaloppnaaelse, string forventetGradMaaloppnaaelseKodeverk, string beskrivelse, string kategoriHelsepersonell, Nullable<DateTime> forventesOppnaadd, Nullable<DateTime> fraDato, Nullable<DateTime> tilDato);

        bool TargetNextInfoReservasjon();
        void AddInfoReservasjonTarget();

        bool TargetNextInfoTidligereSykdommer();
        void AddInfoTidligereSykdommerTarget();

        /// <summary>
        /// Both sides carry four values, the first a non-nullable bool. diagnoseKode and
        /// diagnoseKodeverk are spelled with a lower-case k in Add, which matters only when using
        /// named arguments.
        /// </summary>
        void GetTidligereSykdomFragment(out bool funksjonshemmingKroniskSykdom, out string tidligereSykdom, out string diagnoseKode, out string diagnoseKodeverk);
        void AddTidligereSykdomFragment(bool funksjonshemmingKroniskSykdom, string tidligereSykdom, string diagnosekode, string diagnosekodeverk);

        void AddInfoVurderingerTarget();
        bool TargetNextInfoVurderinger();
        /// <summary>
        /// TargetInnholdVurdering returns nothing. Get and Add...Target share the order
        /// vurderingGjelder, fraDato, tilDato, kategoriHelsepersonell, and both dates are nullable.
        /// </summary>
        void TargetInnholdVurdering();
        void GetInnholdVurdering(out string vurderingGjelder, out Nullable<DateTime> fraDato, out Nullable<DateTime> tilDato, out string kategoriHelsepersonell);
        void AddInnholdVurderingTarget(String vurderingGjelder, Nullable<DateTime> fraDato, Nullable<DateTime> tilDato, string kategoriHelsepersonell);

        /// <summary>
        /// Stikkord entries go one string per call in both directions, with GetNextStikkord
        /// returning bool.
        /// </summary>
        bool GetNextStikkord(out string stikkord);
        void AddStikkord(string stikkord);

        /// <summary>
        /// Both sides carry five strings in the same order: funksjonsomrade and kodetVurdering,
        /// each followed by its Kodeverk string, then vurderingTekst.
        /// </summary>
        bool GetNextEnkeltvurdering(out string funksjonsomrade, out string funksjonsomradeKodeverk, out string kodetVurdering, out string kodetVurderingKodeverk,out string vurderingTekst);
        void AddEnkeltvurdering(string funksjonsomrade, string funksjonsomradeKodeverk,string kodetVurdering, string kodetVurderingKodeverk, string vurderingTekst);

        bool TargetNextIverksatteTiltak();
        void AddIverksatteTiltakTarget();
        /// <summary>
        /// GetTidsfestetHendelse (no result) and GetNextTidsfestetHendelse (bool) both return six
        /// values. AddTidsfestetHendelse takes seven, inserting hendelseskodeKodeverk as the second
        /// argument, so every later position is shifted by one against the Get lists. anslag is a
        /// non-nullable bool.
        /// </summary>
        void GetTidsfestetHendelse(out string hendelsekode, out string beskrivelseAvHendelse, out Nullable<DateTime> tidspunktForHendelse, out bool anslag, out string merknad, out string stedForHendelse);
        bool GetNextTidsfestetHendelse(out string hendelsekode, out string beskrivelseAvHendelse, out Nullable<DateTime> tidspunktForHendelse, out bool anslag, out string merknad, out string stedForHendelse);
        void AddTidsfestetHendelse(string hendelsekode, string hendelseskodeKodeverk, string beskrivelseAvHendelse, Nullable<DateTime> tidspunktForHendelse, bool anslag, string merknad, string stedForHendelse);

        /// <summary>
        /// Both sides take five strings in the same order, with uttilstand and utTil each followed
        /// by its Kodeverk value.
        /// </summary>
        void GetUtskrevetTil(out string uttilstand, out string uttilstandKodeverk, out string utTil, out string utTilKodeverk, out string merknad);
        void AddUtskrevetTil(string uttilstand, string uttilstandKodeverk, string utTil, string utTilKodeverk, string merknad);

        /// <summary>
        /// The ten values keep the same order in Get and Add. antallEnheter is a string rather than
        /// a number. Only startDato and sluttDato are nullable, while privatTjeneste is a plain
        /// bool.
        /// </summary>
        bool GetNextEksisterendeTjeneste(out string iPlosTjenestetype, out string betegnelseTjeneste, out bool privatTjeneste, out string tjenestenLevertAv, out string opplysningerOmTjenesten, out string antallEnheter, out string enhet, out Nullable<DateTime> startDato, out Nullable<DateTime> sluttDato, out string merknad);
        void AddEksisterendeTjeneste(string iPlosTjenestetype, string betegnelseTjeneste, bool privatTjeneste, string tjenestenLevertAv, string opplysningerOmTjenesten, string antallEnheter, string enhet, Nullable<DateTime> startDato, Nullable<DateTime> sluttDato, string merknad);

        void AddInfoAndreViktigeOpplysningerTarget();
        bool TargetInfoAndreViktigeOpplysninger();
        /// <summary>
        /// SarskilteTiltak entries go one string per call: GetNextSarskilteTiltak returns bool, and
        /// the write side is named AddNextSarskilteTiltak.
        /// </summary>
        bool GetNextSarskilteTiltak(out string sarskilTiltak);

        void AddNextSarskilteTiltak(string sarskilTiltak);

        bool TargetOpplysningerOmHjelpemidler();
        void AddOpplysningerOmHjelpemidlerTarget();
        /// <summary>
        /// paceMaker is the only nullable value of the four. Get and Add keep the order briller,
        /// hjelpemiddelHorsel, paceMaker, merknad.
        /// </summary>
        bool GetNextFasteHjelpemidler(out string briller, out string hjelpemiddelHorsel, out Nullable<bool> paceMaker, out string merknad);
        void AddFasteHjelpemidler(string briller, string hjelpemiddelHorsel, Nullable<bool> paceMaker, string merknad);

        /// <summary>
        /// StatusHjelpemiddel has a bool TargetNext and one status string on Get and Add...Target.
        /// The Hjelpemiddelbeskrivelse members below have no Target method of their own, and their
        /// sekvensnummer is a string.
        /// </summary>
        bool TargetNextStatusHjelpemiddel();
        void GetStatusHjelpemiddel(out string status);
        void AddStatusHjelpemiddelTarget(string status);
        void GetHjelpemiddelbeskrivelse(out string sekvensnummer, out string hjelpemiddelkodeRTV, out string betegnelseHjelpemiddel);
        void AddHjelpemiddelbeskrivelse(string sekvensnummer, string hjelpemiddelkodeRTV, string betegnelseHjelpemiddel);

        /// <summary>
        /// Two strings, typeInnholdKonsultasjon then merknad, on both sides; the Get returns
        /// nothing.
        /// </summary>
        void GetInnholdKonsultasjon(out string typeInnholdKonsultasjon, out string merknad);
        void AddInnholdKonsultasjon(string typeInnholdKonsultasjon, string merknad);

        /// <summary>
        /// These four Target methods return bool, but no Get or Add carries fields for them here.
        /// </summary>
        bool TargetPersonTolkebehov();
        bool TargetPreferertTolk();
        bool TargetFramsattAv();
        bool TargetTrukketTilbakeAv();

        void TargetFraversassistent();
        /// <summary>
        /// mottakerFravarende is non-nullable, while meldingVideresendt and both dates are
        /// nullable. Order matches between Get and Add...Target, but the fourth parameter is
        /// spelled fravarnendeTilDato in Get and fravarendeTilDato in Add, which matters only for
        /// named arguments.
        /// </summary>
        void GetFraversassistent(out bool mottakerFravarende, out Nullable<bool> meldingVideresendt, out Nullable<DateTime> fravarendeFraDato, out Nullable<DateTime> fravarnendeTilDato, out string merknad);
        void AddFraversassistentTarget(bool mottakerFravarende, Nullable<bool> meldingVideresendt, Nullable<DateTime> fravarendeFraDato, Nullable<DateTime> fravarendeTilDato, string merknad);

        /// <summary>
        /// Returns bool plus egensoknadSendt and merknad. AddOpplysningerTilSoknad takes the same
        /// two values.
        /// </summary>
        bool GetOpplysningerTilSoknad(out bool egensoknadSendt, out string merknad);
        void AddOpplysningerTilSoknad(bool egensoknadSendt, string merknad);

        bool TargetInfoIPLOSrelevantInformasjon();
        void AddInfoIPLOSrelevantInformasjonTarget();

        /// <summary>
        /// startdatoDiagnose is a non-nullable DateTime on both sides, so every period written or
        /// read has a start, while sluttdatoDiagnose may be null.
        /// </summary>
        bool TargetNextTidsperiodeDiagnose();
        void AddTidsperiodeDiagnoseTarget(DateTime startdatoDiagnose, Nullable<DateTime> sluttdatoDiagnose);
        void GetTidsperiodeDiagnose(out DateTime startdatoDiagnose, out Nullable<DateTime> sluttdatoDiagnose);
        
        
        
        /// <summary>
        /// Only this bool TargetNext is declared for OpplysningOpphold.
        /// </summary>
        bool TargetNextOpplysningOpphold();

        /// <summary>
        /// Both sides take seven values in the same order. antallEnheterOnsket is a string, and
        /// String and string name the same type.
        /// </summary>
        bool GetNextTjenesteBehov(out String iPlosTjenestetype, out string iPlosTjenestetypeKodeverk, out string betegnelseTjeneste, out string vedInstitusjon, out string beskrivelseAvTjeneste, out String antallEnheterOnsket, out string enhet);
        void AddTjenesteBehov(String iPlosTjenestetype, string iPlosTjenestetypeKodeverk, string betegnelseTjeneste, string vedInstitusjon, string beskrivelseAvTjeneste, String antallEnheterOnsket, string enhet);

        bool TargetNextInfoKontrolltime();
        /// <summary>
        /// Returns bool and two flags, but no time data. GetInformasjonOmTime supplies six values
        /// that AddInformasjonOmTime takes in the same order, with varihet as a string and three
        /// non-nullable bools.
        /// </summary>
        bool GetNextInfoKontrolltime(out bool hasInformasjonOmTime, out bool hasKontrolltimeBestilt);
        void GetInformasjonOmTime(out bool bestiltKontrolltime, out Nullable<DateTime> tidspunktTime, out string varihet, out string stedTime, out bool pasientInformert, out bool parorendeInformert);
        void AddInformasjonOmTime(bool bestiltKontrolltime, Nullable<DateTime> tidspunktTime, string varihet, string stedTime, bool pasientInformert, bool parorendeInformert);

        /// <summary>
        /// TilknyttetEnhet repeats the TargetNext, Get and Add...Target shape with a single
        /// merknad.
        /// </summary>
        bool TargetNextTilknyttetEnhet();
        void GetTilknyttetEnhet(out string merknad);
        void AddTilknyttetEnhetTarget(string merknad);

        /// <summary>
        /// Returns bool with typeInnhold, typeInnholdKodeverk and merknad. AddTypeInnholdIMelding
        /// takes them in the same order.
        /// </summary>
        bool GetTypeInnholdIMelding(out string typeInnhold, out string typeInnholdKodeverk, out string merknad);
        void AddTypeInnholdIMelding(string typeInnhold, string typeInnholdKodeverk, string merknad);
    }
}
