/*
 * Declares what a handler for one message format offers to code that reads or builds that message,
 * with one region per message section. The methods come in families: Target and TargetNext calls
 * that take no arguments, Get or GetNext calls that return a section's fields through out
 * parameters, and Add calls that take those fields as inputs. None of the Get or Add methods takes
 * a key or index naming the element it acts on. A caller therefore depends on whatever position
 * the implementer keeps between calls. Implementers must also provide every member of the three
 * interfaces this one extends.
 */
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.Interfaces;
using System;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.Interfaces
{
  #region IPomeldingHandlerBase

  /// <summary>
  /// Because this interface extends three message interfaces, a class that implements it must also
  /// implement their members. A reference of this type can be passed wherever any of those three is
  /// expected.
  /// </summary>
  public interface IPomeldingHandlerBase : IPartialMessage, IEPJLegemiddelMessage, IEPJJournalnotatMessage
	{

		#region InformasjonOmForsendelsen

		/// <summary>
		/// Returns void, unlike most Target members here, so the caller gets no bool back from this
		/// call.
		/// </summary>
		void TargetInformasjonOmForsendelsen();

    /// <summary>
    /// has_Foresporsel has no counterpart in AddInformasjonOmForsendelsen, so it can be read
    /// through this interface but not written. The two bool? outs may be null, while
    /// has_Foresporsel is a plain bool and is always true or false.
    /// </summary>
    void GetInformasjonOmForsendelsen(out string forsendelsesstatus, out bool? forbeholdOmVideresending, out bool? svarPaaForesporsel, out bool has_Foresporsel);

    /// <summary>
    /// Takes the same values as the Get above except has_Foresporsel. For either bool?, null is a
    /// separate input from false.
    /// </summary>
    void AddInformasjonOmForsendelsen(string forsendelsesstatus, bool? forbeholdOmVideresending, bool? svarPaaForesporsel);

		#endregion InformasjonOmForsendelsen

		#region Foresporsel

    /// <summary>
    /// Ten out values, taken in the same order by the ten-parameter Add below. fraDato and tilDato
    /// are DateTime?, so a request may carry either date, both or neither.
    /// </summary>
    void GetForesporsel(out string typeForesp, out string formaal, out string formaalKodeverk, out string hastegrad, out string typeJournalinfo, out string sporsmal, out string begrunnelse, out DateTime? fraDato, out DateTime? tilDato, out string refDokIdForesp);
    
    void AddForesporsel(string typeForesp, string formaal, string formaalKodeverk, string hastegrad, string typeJournalinfo, string sporsmal, string begrunnelse, DateTime? fraDato, DateTime? tilDato, string refDokIdForesp);

		#endregion Foresporsel

    #region TilleggsopplysningPasient

    /// <summary>
    /// Unlike the void Get methods in the regions above, this one returns a bool as well as its
    /// outs. borAlene is bool?, so null stays distinct from false.
    /// </summary>
    bool GetTilleggsopplysningPasient(out string sivilStatus, out bool? borAlene, out string sprak);

    void AddTilleggsopplysningPasient(string sivilStatus, bool? borAlene, string sprak);

    #endregion TilleggsopplysningPasient

    #region ParorendeForesatt

    /// <summary>
    /// The three repeated sections that follow, ParorendeForesatt, KontaktpersonHelsepersonell and
    /// AnsvarForRapport, share one shape: a bool TargetNext call with no arguments, a void Get, and
    /// an Add taking the same fields in the same order.
    /// </summary>
    bool TargetNextParorendeForesatt();

    void GetParorendeForesatt(out string slektskap, out string omsorgsfunksjon, out string merknad);

    void AddParorendeForesatt(string slektskap, string omsorgsfunksjon, string merknad);

    #endregion ParorendeForesatt

    #region KontaktpersonHelsepersonell

    bool TargetNextKontaktpersonHelsepersonell();

    void GetKontaktpersonHelsepersonell(out string merknad);

    void AddKontaktpersonHelsepersonell(string merknad);

    #endregion KontaktpersonHelsepersonell

    #region AnsvarForRapport

    bool TargetNextAnsvarForRapport();

    /// <summary>
    /// godkjentDato is DateTime?, so null is a legal value both here and in AddAnsvarForRapport.
    /// </summary>
    void GetAnsvarForRapport(out DateTime? godkjentDato, out string typeRelasjon, out string merknad);

    void AddAnsvarForRapport(DateTime? godkjentDato, string typeRelasjon, string merknad);

    #endregion AnsvarForRapport

    #region SendDokument

    /// <summary>
    /// Steps and reads in one call: it returns a bool and fills six outs, and this region has no
    /// separate TargetNext member. jaNei is a plain bool, so unlike the bool? fields elsewhere it
    /// cannot report a missing value.
    /// </summary>
    bool GetNextSendtDokument(out string opplysning, out bool jaNei, out DateTime? datoSendt, out string typeMottager, out string navnMottager, out string merknad);

    void AddSendtDokument(string opplysning, bool jaNei, DateTime? datoSendt, string typeMottager, string navnMottager, string merknad);

    #endregion SendDokument

    #region MedisinskfagligeOpplysninger

    /// <summary>
    /// This section has two bool Target members, one with Next in its name and one without.
    /// AddMedisinskfagligeOpplysningerTarget takes no values; the blood type fields are passed to
    /// AddRegistrertBlodtype instead.
    /// </summary>
    bool TargetMedisinskfagligeOpplysninger();

    bool TargetNextMedisinskfagligeOpplysninger();

    void AddMedisinskfagligeOpplysningerTarget();

    //*** RegistrertBlodtype

    void GetRegistrertBlodtype(out string blodtype, out string rhesusgruppe, out string merknad);

    /// <summary>
    /// Matches GetRegistrertBlodtype field for field: blodtype, rhesusgruppe and merknad, all
    /// strings.
    /// </summary>
    void AddRegistrertBlodtype(string blodtype, string rhesusgruppe, string merknad);

    #endregion MedisinskfagligeOpplysninger

    #region InfoKontaktepisode

    bool TargetNextInfoKontaktepisode();

    void AddInfoKontaktepisodeTarget();

    /// <summary>
    /// Returns five values, including konsultasjonsform. AddFellesinfoKontaktepisode takes only
    /// four and has no konsultasjonsform parameter, so that field can be read through this
    /// interface but not written.
    /// </summary>
    void GetFellesinfoKontaktepisode(out string kontaktType, out string konsultasjonsform, out DateTime? kontaktStartet, out DateTime? kontaktAvsluttet, out string merknad);

    void AddFellesinfoKontaktepisode(string kontaktType, DateTime? kontaktStartet, DateTime? kontaktAvsluttet, string merknad);

    /// <summary>
    /// Returns a bool besides its two string outs, whereas GetFellesinfoKontaktepisode is void.
    /// </summary>
    bool GetTilleggsinfoKontaktepisode(out string stedForAktivitet, out string stedForTjenesten);

    void AddTilleggsinfoKontaktepisode(string stedForAktivitet, string stedForTjenesten);

    #endregion InfoKontaktepisode

    #region Sykepleierdokumentasjon

    /// <summary>
    /// This region declares only a bool Target member and an Add member with no parameters. No
    /// field-level Get or Add for this section is declared in this interface.
    /// </summary>
    bool TargetSykepleierdokumentasjon();

    void AddSykepleierdokumentasjonTarget();

    #endregion Sykepleierdokumentasjon

    #region InfoMedisinskDiagnose

    /// <summary>
    /// Diagnoses have a bool Target and TargetNext pair and two readers. GetMedisinskDiagnose is
    /// void; GetNextMedisinskDiagnose returns a bool. Both fill the same four outs.
    /// </summary>
    bool TargetInfoMedisinskDiagnose();

    bool TargetNextInfoMedisinskDiagnose();

    void AddInfoMedisinskDiagnoseTarget();
    
    /// <summary>
    /// Takes the same four fields, in the same order, as both diagnosis readers. hovedDiagnose is a
    /// plain bool, so every diagnosis passed in is either true or false.
    /// </summary>
    void AddMedisinskDiagnose(bool hovedDiagnose, string diagnoseKode, string diagnoseKodeverk, string diagnoseBeskrivelse);

    void GetMedisinskDiagnose(out bool hovedDiagnose, out string diagnoseKode, out string diagnoseKodeverk, out string diagnoseBeskrivelse);

    bool GetNextMedisinskDiagnose(out bool hovedDiagnose, out string diagnoseKode, out string diagnoseKodeverk, out string diagnoseBeskrivelse);

    /// <summary>
    /// AddAnsvarligTarget takes exactly these four values. ekstern is a plain bool and the time is
    /// DateTime?, so of the non-string fields only the time may be null.
    /// </summary>
    void GetAnsvarlig(out string typeHendelse, out DateTime? tidspunktForHendelse, out bool ekstern, out string merknad);

    void AddAnsvarligTarget(string typeHendelse, DateTime? tidspunktForHendelse, bool ekstern, string merknad);

    bool TargetNextAnsvarlig();

    bool TargetAnsvarlig();

    #endregion InfoMedisinskDiagnose

    #region InfoKartleggingFunksjonsniva

    bool TargetInfoKartleggingFunksjonsniva();

    void AddInfoKartleggingFunksjonsnivaTarget();

    void GetSamletVurderingFunksjonsniva(out string pleietyngde, out string vurderingPleietyngde, out string merkad);

    void AddSamletVurderingFunksjonsniva(string pleietyngde, string vurderingPleietyngde, string merknad);

    /// <summary>
    /// Returns a bool and three strings in one call; AddKartlagtFunksjon takes the same three
    /// strings in the same order.
    /// </summary>
    bool GetNextKartlagtFunksjon(out string funksjonsvariabel, out string vurdering, out string merknad);

    void AddKartlagtFunksjon(string funksjonsvariabel, string vurdering, string merknad);

    #endregion

    #region InfoReservasjon

    /// <summary>
    /// ReservasjonOnske uses the TargetNext-then-Get shape. Its writer, AddReservasjonOnskeTarget,
    /// takes all four field values in a single call.
    /// </summary>
    bool TargetNextReservasjonOnske();

    /// <summary>
    /// Both dates are DateTime?, so a wish can be read back with either date null, or both.
    /// </summary>
    void GetReservasjonOnske(out string gjelder, out DateTime? framsattDato, out DateTime? trukketTilbakeDato, out string merknad);

    void AddReservasjonOnskeTarget(string gjelder, DateTime? framsattDato, DateTime? trukketTilbakeDato, string merknad);

    #endregion InfoReservasjon

    #region InfoAssistertKommunikasjon

    /// <summary>
    /// This section has two levels. The outer InfoAssistertKommunikasjon has a bool TargetNext and
    /// an Add with no parameters. The inner AssistertKommunikasjon entries have a void Target, a
    /// bool TargetNext, a Get, and an Add that takes all five fields.
    /// </summary>
    bool TargetNextInfoAssistertKommunikasjon();

    void AddInfoAssistertKommunikasjonTarget();

    void TargetAssistertKommunikasjon();

    bool TargetNextAssistertKommunikasjon();

    /// <summary>
    /// horselsvikt and synsvikt are bool?, so each can be null as well as true or false.
    /// </summary>
    void GetAssistertKommunikasjon(out bool? horselsvikt, out bool? synsvikt, out string behovTolkSprak, out DateTime? behovOpphortDato, out string merknad);

    void AddAssistertKommunikasjonTarget(bool? horselsvikt, bool? synsvikt, string behovTolkSprak, DateTime? behovOpphortDato, string merknad);

    #endregion InfoAssistertKommunikasjon

    #region Tiltaksbeskrivelse

    /// <summary>
    /// This region has no Target member for Tiltaksbeskrivelse. TargetTiltaksbeskrivelse and
    /// TargetNextTiltaksbeskrivelse are declared in the InformasjonGitt region below.
    /// </summary>
    void GetTiltaksbeskrivelse(out string intervensjonTiltaksbeskrivelse, out string KategoriHelsepersonell, out DateTime? evalueringsTidspunkt, out string merknad);

    void AddTiltaksbeskrivelseTarget(string intervensjonTiltaksbeskrivelse, string KategoriHelsepersonell, DateTime? evalueringsTidspunkt, string merknad);

    /// <summary>
    /// Codes, executions and weekdays under a measure are read with bool GetNext members, each
    /// returning one set of values per call. Their Add members likewise take one set per call.
    /// </summary>
    bool GetNextIntervensjonTiltakKode(out string intervensjonTiltakKode);

    void AddIntervensjonTiltakKode(string intervensjonTiltakKode);

    bool GetNextGjennomforingAvTiltak(out DateTime? utforingsTidspunkt, out bool? tiltakKanTermineres, out string merknad);

    void AddGjennomforingAvTiltak(DateTime? utforingsTidspunkt, bool? tiltakKanTermineres, string merknad);

    /// <summary>
    /// Both TargetPlanlagtGjennomforingTiltak and GetPlanlagtGjennomforingTiltak return bool. The
    /// writer takes the same five values, with etterBehov as bool?.
    /// </summary>
    bool TargetPlanlagtGjennomforingTiltak();

    bool GetPlanlagtGjennomforingTiltak(out DateTime? planlagtStart, out DateTime? planlagtSlutt, out string gjentakelsesIntervall, out string gjentakelsesIntervallEnhet, out bool? etterBehov);

    void AddPlanlagtGjennomforingTiltakTarget(DateTime? planlagtStart, DateTime? planlagtSlutt, string gjentakelsesIntervall, string gjentakelsesIntervallEnhet, bool? etterBehov);

    /// <summary>
    /// Each weekday is a single string, passed one per AddNextFasteUkedager call.
    /// </summary>
    bool GetNextFasteUkedager(out string ukedag);

    void AddNextFasteUkedager(string ukedag);

    #endregion Tiltaksbeskrivelse

    #region InformasjonGitt

    bool TargetNextTiltaksbeskrivelse();

    bool TargetTiltaksbeskrivelse();

    /// <summary>
    /// AddInfoInformasjonGittTarget takes no values; the four fields of each entry go to
    /// AddInformasjonGittTarget.
    /// </summary>
    void AddInfoInformasjonGittTarget();

    bool TargetNextInformasjonGitt();

    /// <summary>
    /// muntligInformasjon is a plain bool and informasjonGittDato is a DateTime?, so of these two
    /// only the date may be null.
    /// </summary>
    void GetInformasjonGitt(out string typeInformasjon, out string beskrivelseInformasjon, out bool muntligInformasjon, out DateTime? informasjonGittDato);

    void AddInformasjonGittTarget(string typeInformasjon, string beskrivelseInformasjon, bool muntligInformasjon, DateTime? informasjonGittDato);

    #endregion InformasjonGitt

    #region InfoInformasjonGitt

    /// <summary>
    /// The bool Target and TargetNext for the outer InfoInformasjonGitt level are here. The Add for
    /// that level, which takes no parameters, is in the InformasjonGitt region above.
    /// </summary>
    bool TargetNextInfoInformasjonGitt();

    bool TargetInfoInformasjonGitt();

    #endregion InfoInformasjonGitt

    #region OpplysningerAndreFaggrupper

    /// <summary>
    /// OpplysningerAndreFaggrupper nests three parts. It has its own bool Target, bool TargetNext
    /// and an Add with no parameters. AnbefaltVidereTiltak has a TargetNext and an Add with no
    /// parameters. AndreFagrapporter has a bool Target, a Get, and an Add taking four fields.
    /// </summary>
    bool TargetOpplysningerAndreFaggrupper();

    bool TargetNextOpplysningerAndreFaggrupper();

    void AddOpplysningerAndreFaggrupperTarget();

    bool TargetNextAnbefaltVidereTiltak();

    void AddAnbefaltVidereTiltakTarget();

    bool TargetAndreFagrapporter();

    /// <summary>
    /// behandlingStart is the only DateTime? of the four values; the other three are strings.
    /// </summary>
    void GetAndreFagrapporter(out DateTime? behandlingStart, out string statusInnleggelse, out string statusBehandlingsstart, out string forventetStatusUtskrivning);

    void AddAndreFagrapporterTarget(DateTime? behandlingStart, string statusInnleggelse, string statusBehandlingsstart, string forventetStatusUtskrivning);

    #endregion OpplysningerAndreFaggrupper

    #region InfoAvtaleOmLegemiddeladm

    /// <summary>
    /// This section nests two parts, AvtaleOmAdmLegemidler and AdmInstrukser. Each has its own
    /// Target, a reader, and an Add...Target member that takes the field values.
    /// </summary>
    void AddInfoAvtaleOmLegemiddeladmTarget();

    bool TargetInfoAvtaleOmLegemiddeladm();

    void TargetAvtaleOmAdmLegemidler();

    /// <summary>
    /// Both agreement flags are plain bool, so they are never null; merknad is the only string.
    /// </summary>
    bool GetAvtaleOmAdmLegemidler(out bool avtaleAdmLegemidler, out bool avtaleAdmMultidose, out string merknad);

    void AddAvtaleOmAdmLegemidlerTarget(bool avtaleAdmLegemidler, bool avtaleAdmMultidose, string merknad);

    bool TargetAdmInstrukser();

    void GetAdmInstrukser(out string utleveringsform);

    void AddAdmInstrukserTarget(string utleveringsform);

    #endregion InfoAvtaleOmLegemiddeladm

    #region InfoFraSykepleier

    void AddInfoFraSykepleierTarget();

    bool TargetInfoFraSykepleier();

    /// <summary>
    /// The two supply flags are bool? and endringFunksjonsnivaa is a string.
    /// AddOpplysningerRelevantOppfolging takes the same three in the same order.
    /// </summary>
    bool GetOpplysningerRelevantOppfolging(out bool? bandasjemateriellEngangsutstyr, out bool? hjelpLegemiddeladm, out string endringFunksjonsnivaa);

    void AddOpplysningerRelevantOppfolging(bool? bandasjemateriellEngangsutstyr, bool? hjelpLegemiddeladm, string endringFunksjonsnivaa);

    #endregion InfoFraSykepleier

    #region InfoMaalForventetRes

    void AddInfoMaalForventetResTarget();

    bool TargetNextInfoMaalForventetRes();

    /// <summary>
    /// Returns seven values, but AddInnholdMaaldokumentTarget takes nine. The writer has an extra
    /// Kodeverk string after maalForventetResultat and another after forventetGradMaaloppnaaelse,
    /// and this reader does not return either of them.
    /// </summary>
    void GetInnholdMaaldokument(out string maalForventetResultat, out string forventetGradMaaloppnaaelse, out string beskrivelse,
                                             out string kategoriHelsepersonell, out DateTime? forventesOppnaadd, out DateTime? fraDato, out DateTime? tilDato);

    /// <summary>
    /// Keep the argument order in mind: each Kodeverk string sits right after the field it belongs
    /// to. All four are strings, so the compiler cannot catch two of them being swapped.
    /// </summary>
    void AddInnholdMaaldokumentTarget(string maalForventetResultat, string maalForventetResultatKodeverk, string forventetGradMaaloppnaaelse, string forventetGradMaaloppnaaelseKodeverk, string beskrivelse,
                                                      string kategoriHelsepersonell, DateTime? forventesOppnaadd, DateTime? fraDato, DateTime? tilDato);

    #endregion InfoMaalForventetRes

    #region InfoReservasjon

    /// <summary>
    /// InfoReservasjon is used as a region name twice. This one holds the outer bool TargetNext and
    /// the Add with no parameters; the earlier one holds the ReservasjonOnske members.
    /// </summary>
    bool TargetNextInfoReservasjon();

    void AddInfoReservasjonTarget();

    #endregion InfoReservasjon

    #region InfoTidligereSykdommer

    bool TargetNextInfoTidligereSykdommer();

    void AddInfoTidligereSykdommerTarget();

    /// <summary>
    /// GetTidligereSykdomFragment and AddTidligereSykdomFragment carry the same four fields in the
    /// same order; the first is a plain bool.
    /// </summary>
    void GetTidligereSykdomFragment(out bool funksjonshemmingKroniskSykdom, out string tidligereSykdom, out string diagnoseKode, out string diagnoseKodeverk);

    void AddTidligereSykdomFragment(bool funksjonshemmingKroniskSykdom, string tidligereSykdom, string diagnosekode, string diagnosekodeverk);

    #endregion InfoTidligereSykdommer

    #region InfoVurderinger

    /// <summary>
    /// Vurderinger go from outer to inner: an Add with no parameters and a bool TargetNext for
    /// InfoVurderinger, then a void TargetInnholdVurdering, then a Get and an Add for the content.
    /// Stikkord and Enkeltvurdering each have a single-item GetNext and Add pair.
    /// </summary>
    void AddInfoVurderingerTarget();

    bool TargetNextInfoVurderinger();

    void TargetInnholdVurdering();

    void GetInnholdVurdering(out string vurderingGjelder, out DateTime? fraDato, out DateTime? tilDato, out string kategoriHelsepersonell);

    void AddInnholdVurderingTarget(string vurderingGjelder, DateTime? fraDato, DateTime? tilDato, string kategoriHelsepersonell);

    bool GetNextStikkord(out string stikkord);

    void AddStikkord(string stikkord);

    /// <summary>
    /// Five strings in a fixed order, each code followed directly by its Kodeverk. Swapping two of
    /// them still compiles.
    /// </summary>
    bool GetNextEnkeltvurdering(out string funksjonsomrade, out string funksjonsomradeKodeverk, out string kodetVurdering, out string kodetVurderingKodeverk, out string vurderingTekst);

    void AddEnkeltvurdering(string funksjonsomrade, string funksjonsomradeKodeverk, string kodetVurdering, string kodetVurderingKodeverk, string vurderingTekst);

    #endregion InfoVurderinger

    #region InfoIverksatteTiltak

    bool TargetNextIverksatteTiltak();

    void AddIverksatteTiltakTarget();

    #endregion InfoIverksatteTiltak

    #region TidsfestetHendelse

    /// <summary>
    /// There are two readers with identical outs, a void Get and a bool GetNext. The writer takes
    /// seven values, adding hendelseskodeKodeverk after hendelsekode, which neither reader returns.
    /// </summary>
    void GetTidsfestetHendelse(out string hendelsekode, out string beskrivelseAvHendelse, out DateTime? tidspunktForHendelse, out bool anslag, out string merknad, out string stedForHendelse);

    bool GetNextTidsfestetHendelse(out string hendelsekode, out string beskrivelseAvHendelse, out DateTime? tidspunktForHendelse, out bool anslag, out string merknad, out string stedForHendelse);

    void AddTidsfestetHendelse(string hendelsekode, string hendelseskodeKodeverk, string beskrivelseAvHendelse, DateTime? tidspunktForHendelse, bool anslag, string merknad, string stedForHendelse);
    
    #endregion TidsfestetHendelse

    #region EksisterendeTjeneste

    /// <summary>
    /// Reads ten values per call and returns a bool. antallEnheter is a string rather than a
    /// number, and privatTjeneste is a plain bool.
    /// </summary>
    bool GetNextEksisterendeTjeneste(out string iPlosTjenestetype, out string betegnelseTjeneste, out bool privatTjeneste, out string tjenestenLevertAv,
      out string opplysningerOmTjenesten, out string antallEnheter, out string enhet, out DateTime? startDato, out DateTime? sluttDato, out string merknad);

    /// <summary>
    /// Takes the same ten values in the same order as GetNextEksisterendeTjeneste.
    /// </summary>
    void AddEksisterendeTjeneste(string iPlosTjenestetype, string betegnelseTjeneste, bool privatTjeneste, string tjenestenLevertAv,
      string opplysningerOmTjenesten, string antallEnheter, string enhet, DateTime? startDato, DateTime? sluttDato, string merknad);

    #endregion EksisterendeTjeneste

    #region InfoAndreViktigeOpplysninger

    void AddInfoAndreViktigeOpplysningerTarget();

    bool TargetInfoAndreViktigeOpplysninger();

    /// <summary>
    /// One string per call in both directions; the writer is named AddNextSarskilteTiltak.
    /// </summary>
    bool GetNextSarskilteTiltak(out string sarskilTiltak);

    void AddNextSarskilteTiltak(string sarskilTiltak);

    #endregion InfoAndreViktigeOpplysninger

    #region OpplysningerOmHjelpemidler
    
    /// <summary>
    /// This section mixes shapes. FasteHjelpemidler use a bool GetNext and an Add. Status entries
    /// use a bool TargetNext, a void Get, and an Add...Target that takes the status.
    /// Hjelpemiddelbeskrivelse and InnholdKonsultasjon each use a void Get with a matching Add.
    /// </summary>
    bool TargetOpplysningerOmHjelpemidler();

    void AddOpplysningerOmHjelpemidlerTarget();

    /// <summary>
    /// paceMaker is bool?, while briller and hjelpemiddelHorsel are strings.
    /// </summary>
    bool GetNextFasteHjelpemidler(out string briller, out string hjelpemiddelHorsel, out bool? paceMaker, out string merknad);

    void AddFasteHjelpemidler(string briller, string hjelpemiddelHorsel, bool? paceMaker, string merknad);
    
    bool TargetNextStatusHjelpemiddel();

    void GetStatusHjelpemiddel(out string status);
    
    void AddStatusHjelpemiddelTarget(string status);

    /// <summary>
    /// sekvensnummer is a string, so it is passed and returned as text rather than as a number.
    /// </summary>
    void GetHjelpemiddelbeskrivelse(out string sekvensnummer, out string hjelpemiddelkodeRTV, out string betegnelseHjelpemiddel);

    void AddHjelpemiddelbeskrivelse(string sekvensnummer, string hjelpemiddelkodeRTV, string betegnelseHjelpemiddel);

    void GetInnholdKonsultasjon(out string typeInnholdKonsultasjon, out string merknad);

    void AddInnholdKonsultasjon(string typeInnholdKonsultasjon, string merknad);
   
    #endregion OpplysningerOmHjelpemidler

    #region ...

    /// <summary>
    /// Most of these Target members return bool. TargetFraversassistent is void and is followed by
    /// its reader and its value-taking writer.
    /// </summary>
    bool TargetPersonTolkebehov();

    bool TargetPreferertTolk();

    bool TargetFramsattAv();

    bool TargetTrukketTilbakeAv();

    void TargetFraversassistent();

    /// <summary>
    /// mottakerFravarende is a plain bool, meldingVideresendt is bool?, and both dates are
    /// DateTime?. The Add below takes the same five values in the same order.
    /// </summary>
    void GetFraversassistent(out bool mottakerFravarende, out bool? meldingVideresendt, out DateTime? fravarendeFraDato,
                                 out DateTime? fravarnendeTilDato, out string merknad);

    void AddFraversassistentTarget(bool mottakerFravarende, bool? meldingVideresendt, DateTime? fravarendeFraDato,
                                DateTime? fravarendeTilDato, string merknad);

    /// <summary>
    /// This section has no Target member. Two of its flags are plain bool and legemiddlerMedPasient
    /// is bool?.
    /// </summary>
    void GetOpplysningerTilSoknad(out bool legemiddellisteVedlagt, out bool egensoknadSendt, out bool? legemiddlerMedPasient, out string merknad);

    void AddOpplysningerTilSoknad(bool legemiddellisteVedlagt, bool egensoknadSendt, bool? legemiddlerMedPasient, string merknad);

    #endregion ...

    #region InfoIPLOSrelevantInformasjon
    
    bool TargetInfoIPLOSrelevantInformasjon();

    void AddInfoIPLOSrelevantInformasjonTarget();
    
    #endregion InfoIPLOSrelevantInformasjon

    #region Tidsperiode

    /// <summary>
    /// startdatoDiagnose is a non-nullable DateTime in both the Add and the Get, so every period
    /// has a start date, while the end date may be null.
    /// </summary>
    bool TargetNextTidsperiodeDiagnose();

    void AddTidsperiodeDiagnoseTarget(DateTime startdatoDiagnose, DateTime? sluttdatoDiagnose);
    
    void GetTidsperiodeDiagnose(out DateTime startdatoDiagnose, out DateTime? sluttdatoDiagnose);

    #endregion Tidsperiode

    #region OpplysningOpphold

    /// <summary>
    /// Only a bool TargetNext is declared for this section; this interface has no Get or Add for
    /// it.
    /// </summary>
    bool TargetNextOpplysningOpphold();

    #endregion OpplysningOpphold

    #region TjenesteBehov

    /// <summary>
    /// Read-only: each call returns six string values and a bool, and this interface has no
    /// matching Add.
    /// </summary>
    bool GetNextTjenesteBehov(out string iPlosTjenestetype, out string betegnelseTjeneste, out string vedInstitusjon, out string beskrivelseAvTjeneste, out string antallEnheterOnsket, out string enhet);

    #endregion TjenesteBehov

    #region Kontrolltime

    /// <summary>
    /// GetNextInfoKontrolltime returns a bool plus two plain bool outs, hasInformasjonOmTime and
    /// hasKontrolltimeBestilt. GetInformasjonOmTime and AddInformasjonOmTime carry the same six
    /// fields in the same order.
    /// </summary>
    bool TargetNextInfoKontrolltime();

    bool GetNextInfoKontrolltime(out bool hasInformasjonOmTime, out bool hasKontrolltimeBestilt);

    /// <summary>
    /// varihet is a string, so the duration is passed as text. Of the non-string fields, only
    /// tidspunktTime may be null.
    /// </summary>
    void GetInformasjonOmTime(out bool bestiltKontrolltime, out DateTime? tidspunktTime, out string varihet, out string stedTime, out bool pasientInformert, out bool parorendeInformert);

    void AddInformasjonOmTime(bool bestiltKontrolltime, DateTime? tidspunktTime, string varihet, string stedTime, bool pasientInformert, bool parorendeInformert);
    #endregion Kontrolltime

  }

  #endregion IPomeldingHandlerBase
}
