/*
 * Sets out, without any implementation, the members a handler must offer to read and build a
 * Pomelding message. It also inherits IPartialMessage, IEPJLegemiddelMessage and
 * IEPJJournalnotatMessage, so an implementer must satisfy all four contracts. Most groups come as
 * a set: Target or TargetNext methods that take no arguments and mostly return bool, Get or
 * GetNext methods that hand values back through out parameters, and Add methods that take the same
 * fields as input. No Get or Add method receives any reference to the element it acts on, so what
 * it reads or writes is chosen by state kept inside the implementing object, and callers depend on
 * the order of their calls. Nullable bool? and DateTime? parameters let a field be absent, while
 * plain bool and DateTime always carry a value.
 */
using System;
using System.Xml.XPath;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.Interfaces;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.Interfaces
{
	/// <summary>
	/// Summary description for IPomeldingHandlerBase
	/// </summary>
	public interface IPomeldingHandlerBase: IPartialMessage, IEPJLegemiddelMessage, IEPJJournalnotatMessage
	{
        #region informasjonOmForsendelsen
        /// <summary>
        /// Target InformasjonOmForsendelsen - mandatory privars(subgroup) in Pomelding
        /// </summary>
        void TargetInformasjonOmForsendelsen();
        /// <summary>
        /// Get element values in InformasjonOmForsendelsen
        /// </summary>
        /// <param name="forsendelsesstatus"></param> 
        /// <param name="has_Foresporsel"></param> 
        /// <param name="forbeholdOmVideresending"></param> 
        /// <param name="svarPaaForesporsel"></param> 
        void GetInformasjonOmForsendelsen(
           out string forsendelsesstatus,
		   out bool? forbeholdOmVideresending,
		   out bool? svarPaaForesporsel,
           out bool has_Foresporsel);
        /// <summary>
        /// Add informasjon om forsendelsen - mandatory privars(subgroup) in Pomelding
        /// </summary>
        /// <param name="forsendelsesstatus"></param> 
        /// <param name="forbeholdOmVideresending"></param> 
        /// <param name="svarPaaForesporsel"></param> 
        void AddInformasjonOmForsendelsen(
			string forsendelsesstatus,
			bool? forbeholdOmVideresending,
			bool? svarPaaForesporsel);
        #endregion
        #region foresporsel
        /// <summary>
		/// Get element values in Foresporsel
		/// </summary>
		/// <param name="typeForesp"></param> 
		/// <param name="typeForespKodeverk"></param>
        /// <param name="formaal"></param>
        /// <param name="formaalKodeverk"></param>
        /// <param name="hastegrad"></param>
        /// <param name="typeJournalinfo"></param>
        /// <param name="typeJournalinfoKodeverk"></param>
        /// <param name="sporsmal"></param> 
        /// <param name="begrunnelse"></param> 
        /// <param name="fraDato"></param> 
        /// <param name="tilDato"></param> 
        /// <param name="refDokIdForesp"></param> 
        bool GetForesporsel(
			out string typeForesp,
			out string typeForespKodeverk,
			out string formaal,
			out string formaalKodeverk,
			out string hastegrad,
			out string typeJournalinfo,
			out string typeJournalinfoKodeverk,
			out string sporsmal,
			out string begrunnelse,
			out DateTime? fraDato,
			out DateTime? tilDato,
			out string refDokIdForesp
			);
        /// <summary>
        /// Add Foresporsel
        /// </summary>
        /// <param name="typeForesp"></param> 
        /// <param name="typeForespKodeverk"></param> 
        /// <param name="formaal"></param> 
        /// <param name="formaalKodeverk"></param> 
        /// <param name="hastegrad"></param> 
        /// <param name="typeJournalinfo"></param> 
        /// <param name="typeJournalinfoKodeverk"></param> 
        /// <param name="sporsmal"></param> 
        /// <param name="begrunnelse"></param> 
        /// <param name="fraDato"></param> 
        /// <param name="tilDato"></param> 
        /// <param name="refDokIdForesp"></param> 
        void AddForesporsel(
			string typeForesp,
			string typeForespKodeverk,
			string formaal,
			string formaalKodeverk,
			string hastegrad,
			string typeJournalinfo,
			string typeJournalinfoKodeverk,
			string sporsmal,
			string begrunnelse,
			DateTime? fraDato,
			DateTime? tilDato,
			string refDokIdForesp
			);
        #endregion
        #region TilleggsopplysningerPasient
        /// <summary>
        /// Get element values in TilleggsopplysningerPasient
        /// </summary>
        /// <param name="sivilStatus"></param> 
        /// <param name="borAlene"></param>
        /// <param name="sprak"></param> 
        bool GetTilleggsopplysningPasient(
            out string sivilStatus,
            out bool? borAlene,
            out string sprak);
        /// <summary>
        /// Add TilleggsopplysningerPasient
        /// </summary>
        /// <param name="sivilStatus"></param> 
        /// <param name="borAlene"></param> 
        /// <param name="sprak"></param> 
        void AddTilleggsopplysningPasient(
			string sivilStatus,
			bool? borAlene,
			string sprak
		);
        #endregion
        #region ParorendeForesatt
        /// <summary>
        /// Target ParorendeForesatt - non mandatory privars(subgroup) in Pomelding
        /// </summary>
        bool TargetNextParorendeForesatt();
		/// <summary>
		/// Get element values in ParorendeForesatt
		/// </summary>
		/// <param name="slektskap"></param> 
		/// <param name="omsorgsfunksjon"></param> 
		/// <param name="fodselsarMindrearigParorende"></param> 
		/// <param name="merknad"></param> 
		void GetParorendeForesatt(
			out string slektskap,
			out string omsorgsfunksjon,
			out string fodselsarMindrearigParorende,
			out string merknad);

		/// <summary>
		/// Takes the same four strings that GetParorendeForesatt returns, in the same order, so
		/// values read from one message can be passed straight through to build another.
		/// </summary>
		void AddParorendeForesatt(
			string slektskap,
			string omsorgsfunksjon,
			string fodselsarMindrearigParorende,
			string merknad);
        #endregion
        #region KontaktpersonHelsepersonellEllerParorende
        /// <summary>
        /// Target KontaktpersonHelsepersonell - non mandatory privars(subgroup) in Pomelding
        /// </summary>
        bool TargetNextKontaktpersonHelsepersonell();

		/// <summary>
		/// Takes only merknad, the single value GetKontaktpersonHelsepersonell hands back, so this
		/// group carries one text field in both directions.
		/// </summary>
		void AddKontaktpersonHelsepersonell(
			string merknad);

		/// <summary>
		/// Get element values in KontaktpersonHelsepersonell
		/// </summary>
		/// <param name="merknad"></param> 
		void GetKontaktpersonHelsepersonell(
			out string merknad
		);
        #endregion
        /// <summary>
        /// Its bool result is the only outcome this group reports, since both GetAnsvarForRapport
        /// and AddAnsvarForRapport return void.
        /// </summary>
        bool TargetNextAnsvarForRapport();
		/// <summary>
		/// godkjentDato is DateTime?, so it can be null when no date is present, while the two
		/// strings have no such separate state.
		/// </summary>
		void GetAnsvarForRapport(
			out DateTime? godkjentDato,
			out string typeRelasjon,
			out string merknad);
		/// <summary>
		/// Mirrors GetAnsvarForRapport parameter for parameter, in the same order.
		/// </summary>
		void AddAnsvarForRapport(
			DateTime? godkjentDato,
			string typeRelasjon,
			string merknad);
		/// <summary>
		/// Positions and reads in one call, with no separate Target method for this group; as with
		/// any C# out parameter, all six values are assigned even when the result is false, so the
		/// outputs alone cannot show whether anything was read.
		/// </summary>
		bool GetNextSendtDokument(
			out string opplysning,
			out bool jaNei,
			out DateTime? datoSendt,
			out string typeMottager,
			out string navnMottager,
			out string merknad);
		/// <summary>
		/// Same six values as GetNextSendtDokument, in the same order; jaNei is a plain bool on
		/// both sides, so it cannot be left unstated the way the bool? fields elsewhere can.
		/// </summary>
		void AddSendtDokument(
			string opplysning,
			bool jaNei,
			DateTime? datoSendt,
			string typeMottager,
			string navnMottager,
			string merknad);
		/// <summary>
		/// This and TargetNextMedisinskfagligeOpplysninger both take no arguments and return bool,
		/// so the contract itself does not separate first-element and next-element positioning.
		/// </summary>
		bool TargetMedisinskfagligeOpplysninger();
		bool TargetNextMedisinskfagligeOpplysninger();
		/// <summary>
		/// Takes no field values, so any content for this group is supplied through other Add calls
		/// such as AddRegistrertBlodtype.
		/// </summary>
		void AddMedisinskfagligeOpplysningerTarget();
		/// <summary>
		/// All three values are plain strings, so blood type and rhesus group travel as text rather
		/// than a typed code.
		/// </summary>
		void GetRegistrertBlodtype(
			out string blodtype,
			out string rhesusgruppe,
			out string merknad
		);
		/// <summary>
		/// Takes the same three strings as GetRegistrertBlodtype, in the same order.
		/// </summary>
		void AddRegistrertBlodtype(
			string blodtype,
			string rhesusgruppe,
			string merknad
		);
		/// <summary>
		/// Returns bool, while its counterpart AddSykepleierdokumentasjonTarget returns void and
		/// takes no values.
		/// </summary>
		bool TargetSykepleierdokumentasjon();
		void AddSykepleierdokumentasjonTarget();
		/// <summary>
		/// TargetInfoMedisinskDiagnose and TargetNextInfoMedisinskDiagnose both return bool;
		/// AddInfoMedisinskDiagnoseTarget passes no diagnosis data of its own.
		/// </summary>
		bool TargetInfoMedisinskDiagnose();
		bool TargetNextInfoMedisinskDiagnose();
		void AddInfoMedisinskDiagnoseTarget();
		/// <summary>
		/// hovedDiagnose is bool?, so a diagnosis can be added without stating whether it is the
		/// main one; code, code system and description are three separate strings.
		/// </summary>
		void AddMedisinskDiagnose(
			bool? hovedDiagnose,
			string diagnoseKode,
			string diagnoseKodeverk,
			string diagnoseBeskrivelse);
		/// <summary>
		/// Returns the same four values as AddMedisinskDiagnose takes, but as void, so it gives no
		/// signal of its own; GetNextMedisinskDiagnose returns the same values together with a
		/// bool.
		/// </summary>
		void GetMedisinskDiagnose(
			out bool? hovedDiagnose,
			out string diagnoseKode,
			out string diagnoseKodeverk,
			out string diagnoseBeskrivelse
		);
		bool GetNextMedisinskDiagnose(
			out bool? hovedDiagnose,
			out string diagnoseKode,
			out string diagnoseKodeverk,
			out string diagnoseBeskrivelse);
		/// <summary>
		/// ekstern is a plain bool and always has a value, while tidspunktForHendelse may be null.
		/// </summary>
		void GetAnsvarlig(
			out string typeHendelse,
			out DateTime? tidspunktForHendelse,
			out bool ekstern,
			out string merknad);
		/// <summary>
		/// Takes the field values as well, matching the four outputs of GetAnsvarlig one to one and
		/// in the same order.
		/// </summary>
		void AddAnsvarligTarget(
			string typeHendelse,
			DateTime? tidspunktForHendelse,
			bool ekstern,
			string merknad);
		/// <summary>
		/// TargetNextAnsvarlig and TargetAnsvarlig both return bool; since GetAnsvarlig returns
		/// void, these results are the only outcome reported for this group.
		/// </summary>
		bool TargetNextAnsvarlig();
        bool TargetAnsvarlig();

        #region informasjonMedisinskfagligeOpplysingerInerc
        /// <summary>
        /// Returns bool, while AddInfoKartleggingFunksjonsnivaTarget below takes no values and
        /// returns void.
        /// </summary>
        bool TargetInfoKartleggingFunksjonsniva();
		void AddInfoKartleggingFunksjonsnivaTarget();
		/// <summary>
		/// Void getter with three string outputs, so it reports no outcome of its own.
		/// </summary>
		void GetSamletVurderingFunksjonsniva(
			out string pleietyngde,
			out string vurderingPleietyngde,
			out string merkad
		);
		/// <summary>
		/// Takes three strings in the same order as GetSamletVurderingFunksjonsniva returns them.
		/// </summary>
		void AddSamletVurderingFunksjonsniva(
			string pleietyngde,
			string vurderingPleietyngde,
			string merknad
		);
		/// <summary>
		/// Combines positioning and reading in one call: a bool result plus three strings, with no
		/// matching Target method for this item.
		/// </summary>
		bool GetNextKartlagtFunksjon(
			out string funksjonsvariabel,
			out string vurdering,
			out string merknad);
		/// <summary>
		/// Same three strings as GetNextKartlagtFunksjon, in the same order.
		/// </summary>
		void AddKartlagtFunksjon(
			string funksjonsvariabel,
			string vurdering,
			string merknad);
        #endregion
        #region reservasjonOnske
        bool TargetNextReservasjonOnske();
		/// <summary>
		/// Both dates are DateTime?, so either can come back null independently of the other.
		/// </summary>
		void GetReservasjonOnske(
				out string gjelder,
				out DateTime? framsattDato,
				out DateTime? trukketTilbakeDato,
				out string merknad);
		/// <summary>
		/// Mirrors GetReservasjonOnske field for field; framsattDato and trukketTilbakeDato may
		/// each be passed as null.
		/// </summary>
		void AddReservasjonOnskeTarget(
			string gjelder,
			DateTime? framsattDato,
			DateTime? trukketTilbakeDato,
			string merknad);
        #endregion
        #region assistertKommunikasjon
        /// <summary>
        /// The Info pair, this and AddInfoAssistertKommunikasjonTarget, passes no field values; the
        /// data itself goes through GetAssistertKommunikasjon and AddAssistertKommunikasjonTarget.
        /// </summary>
        bool TargetNextInfoAssistertKommunikasjon();
		void AddInfoAssistertKommunikasjonTarget();
		/// <summary>
		/// Returns void, while TargetNextAssistertKommunikasjon below returns bool, so only the
		/// latter reports an outcome.
		/// </summary>
		void TargetAssistertKommunikasjon();
		bool TargetNextAssistertKommunikasjon();
		/// <summary>
		/// horselsvikt and synsvikt are bool?, so each can be true, false or null, and
		/// behovOpphortDato may be null.
		/// </summary>
		void GetAssistertKommunikasjon(
			out bool? horselsvikt,
			out bool? synsvikt,
			out string behovTolkSprak,
			out DateTime? behovOpphortDato,
			out string merknad
			);
		/// <summary>
		/// Takes the five values GetAssistertKommunikasjon returns, in the same order.
		/// </summary>
		void AddAssistertKommunikasjonTarget(
			bool? horselsvikt,
			bool? synsvikt,
			string behovTolkSprak,
			DateTime? behovOpphortDato,
			string merknad);
        #endregion
        #region tiltaksbeskrivelse
        /// <summary>
        /// Void getter, so this group relies on TargetNextTiltaksbeskrivelse or
        /// TargetTiltaksbeskrivelse for its outcome; evalueringsTidspunkt may be null.
        /// </summary>
        void GetTiltaksbeskrivelse(
			out string intervensjonTiltaksbeskrivelse,
			out string KategoriHelsepersonell,
			out DateTime? evalueringsTidspunkt,
			out string merknad);
		/// <summary>
		/// Same four values as GetTiltaksbeskrivelse, in the same order.
		/// </summary>
		void AddTiltaksbeskrivelseTarget(
			string intervensjonTiltaksbeskrivelse,
			string KategoriHelsepersonell,
			DateTime? evalueringsTidspunkt,
			string merknad);
		/// <summary>
		/// Reads one code string per call together with a bool; AddIntervensjonTiltakKode writes
		/// one code per call.
		/// </summary>
		bool GetNextIntervensjonTiltakKode(
			out string intervensjonTiltakKode);
		void AddIntervensjonTiltakKode(
			string intervensjonTiltakKode);
		/// <summary>
		/// Reads a single item per call with a bool result; utforingsTidspunkt and
		/// tiltakKanTermineres are nullable and can both be null.
		/// </summary>
		bool GetNextGjennomforingAvTiltak(
			out DateTime? utforingsTidspunkt,
			out bool? tiltakKanTermineres,
			out string merknad);
		/// <summary>
		/// Same three values as GetNextGjennomforingAvTiltak, in the same order.
		/// </summary>
		void AddGjennomforingAvTiltak(
			DateTime? utforingsTidspunkt,
			bool? tiltakKanTermineres,
			string merknad);
		/// <summary>
		/// Both this and GetPlanlagtGjennomforingTiltak return bool, so this group gives two
		/// separate outcomes, one for positioning and one for reading.
		/// </summary>
		bool TargetPlanlagtGjennomforingTiltak();
		/// <summary>
		/// gjentakelsesIntervall is a string and its unit a separate string, so the interval is not
		/// typed as a number; etterBehov is bool?.
		/// </summary>
		bool GetPlanlagtGjennomforingTiltak(
			out DateTime? planlagtStart,
			out DateTime? planlagtSlutt,
			out string gjentakelsesIntervall,
			out string gjentakelsesIntervallEnhet,
			out bool? etterBehov);
		/// <summary>
		/// Takes the five values GetPlanlagtGjennomforingTiltak returns, in the same order.
		/// </summary>
		void AddPlanlagtGjennomforingTiltakTarget(
			DateTime? planlagtStart,
			DateTime? planlagtSlutt,
			string gjentakelsesIntervall,
			string gjentakelsesIntervallEnhet,
			bool? etterBehov);
		/// <summary>
		/// Each call carries a single ukedag string, read with a bool here and written by
		/// AddNextFasteUkedager.
		/// </summary>
		bool GetNextFasteUkedager(
			out string ukedag);
		void AddNextFasteUkedager(
			string ukedag);
		/// <summary>
		/// TargetNextTiltaksbeskrivelse and TargetTiltaksbeskrivelse take no arguments and both
		/// return bool.
		/// </summary>
		bool TargetNextTiltaksbeskrivelse();
		bool TargetTiltaksbeskrivelse();
        #endregion
        #region informasjonGitt
        /// <summary>
        /// Takes no values; the actual information is written by AddInformasjonGittTarget.
        /// </summary>
        void AddInfoInformasjonGittTarget();
		bool TargetNextInformasjonGitt();
		/// <summary>
		/// muntligInformasjon is a plain bool and always has a value; informasjonGittDato may be
		/// null.
		/// </summary>
		void GetInformasjonGitt(
			out string typeInformasjon,
			out string beskrivelseInformasjon,
			out bool muntligInformasjon,
			out DateTime? informasjonGittDato);
		/// <summary>
		/// Same four values as GetInformasjonGitt, in the same order.
		/// </summary>
		void AddInformasjonGittTarget(
			string typeInformasjon,
			string beskrivelseInformasjon,
			bool muntligInformasjon,
			DateTime? informasjonGittDato);
		/// <summary>
		/// TargetNextInfoInformasjonGitt and TargetInfoInformasjonGitt return bool with no
		/// arguments.
		/// </summary>
		bool TargetNextInfoInformasjonGitt();
		bool TargetInfoInformasjonGitt();
        #endregion
        #region opplysningerAndreFaggrupper
        /// <summary>
        /// Apart from the two AndreFagrapporter members, every member of this region takes and
        /// returns no field values, handling positions only.
        /// </summary>
        bool TargetOpplysningerAndreFaggrupper();
		bool TargetNextOpplysningerAndreFaggrupper();
		void AddOpplysningerAndreFaggrupperTarget();
		bool TargetNextAnbefaltVidereTiltak();
		void AddAnbefaltVidereTiltakTarget();
		bool TargetAndreFagrapporter();
		/// <summary>
		/// Void getter; behandlingStart may be null and the three statuses are plain strings.
		/// </summary>
		void GetAndreFagrapporter(
			out DateTime? behandlingStart,
			out string statusInnleggelse,
			out string statusBehandlingsstart,
			out string forventetStatusUtskrivning);
		/// <summary>
		/// Same four values as GetAndreFagrapporter, in the same order.
		/// </summary>
		void AddAndreFagrapporterTarget(
			DateTime? behandlingStart,
			string statusInnleggelse,
			string statusBehandlingsstart,
			string forventetStatusUtskrivning);
        #endregion
        #region opplysningerAdmLegemiddel
        /// <summary>
        /// Takes no values, while TargetInfoAvtaleOmLegemiddeladm returns bool.
        /// </summary>
        void AddInfoAvtaleOmLegemiddeladmTarget();
		bool TargetInfoAvtaleOmLegemiddeladm();
		/// <summary>
		/// Returns void, so its outcome is not reported; GetAvtaleOmAdmLegemidler below returns
		/// bool instead.
		/// </summary>
		void TargetAvtaleOmAdmLegemidler();
		/// <summary>
		/// Both agreement flags are plain bool, so they are always assigned even when the result is
		/// false and cannot express an unknown answer.
		/// </summary>
		bool GetAvtaleOmAdmLegemidler(
			out bool avtaleAdmLegemidler,
			out bool avtaleAdmMultidose,
			out string merknad
		);
		/// <summary>
		/// Same three values as GetAvtaleOmAdmLegemidler, in the same order.
		/// </summary>
		void AddAvtaleOmAdmLegemidlerTarget(
			bool avtaleAdmLegemidler,
			bool avtaleAdmMultidose,
			string merknad);
        /// <summary>
        /// Single-value group: utleveringsform is the only field read by GetAdmInstrukser or
        /// written by AddAdmInstrukserTarget.
        /// </summary>
        bool TargetAdmInstrukser();
		void GetAdmInstrukser(
			out string utleveringsform
		);
		void AddAdmInstrukserTarget(
			string utleveringsform
		);
        #endregion
        #region opplysninger
        /// <summary>
        /// Takes no values, while TargetInfoFraSykepleier returns bool.
        /// </summary>
        void AddInfoFraSykepleierTarget();
		bool TargetInfoFraSykepleier();
		/// <summary>
		/// Returns bool; the two flags are bool? and can each be null, and the three text fields
		/// are plain strings.
		/// </summary>
		bool GetOpplysningerRelevantOppfolging(
			out bool? bandasjemateriellEngangsutstyr,
			out bool? hjelpLegemiddeladm,
			out string endringFunksjonsnivaa,
			out string merknadTilBandasjemateriell,
			out string merknadTilLegemiddeladministrering
		);
		/// <summary>
		/// Takes the five values GetOpplysningerRelevantOppfolging returns, in the same order.
		/// </summary>
		void AddOpplysningerRelevantOppfolging(
			bool? bandasjemateriellEngangsutstyr,
			bool? hjelpLegemiddeladm,
			string endringFunksjonsnivaa,
			string merknadTilBandasjemateriell,
			string merknadTilLegemiddeladministrering
		);
        #endregion
        #region innholdMaaldokument
        /// <summary>
        /// Takes no values; TargetNextInfoMaalForventetRes returns bool with no arguments.
        /// </summary>
        void AddInfoMaalForventetResTarget();
		bool TargetNextInfoMaalForventetRes();
		/// <summary>
		/// Void getter with seven outputs; the three dates are DateTime? and may be null.
		/// </summary>
		void GetInnholdMaaldokument(
			out string maalForventetResultat,
			out string forventetGradMaaloppnaaelse,
			out string beskrivelse,
			out string kategoriHelsepersonell,
			out DateTime? forventesOppnaadd,
			out DateTime? fraDato,
			out DateTime? tilDato);
		/// <summary>
		/// Takes nine values, two more than GetInnholdMaaldokument returns:
		/// maalForventetResultatKodeverk and forventetGradMaaloppnaaelseKodeverk, each right after
		/// its value, so copying from the getter means supplying those two separately.
		/// </summary>
		void AddInnholdMaaldokumentTarget(
			string maalForventetResultat,
			string maalForventetResultatKodeverk,
			string forventetGradMaaloppnaaelse,
			string forventetGradMaaloppnaaelseKodeverk,
			string beskrivelse,
			string kategoriHelsepersonell,
			DateTime? forventesOppnaadd,
			DateTime? fraDato,
			DateTime? tilDato);
        #endregion
        #region infoReservasjon
        /// <summary>
        /// TargetNextInfoReservasjon returns bool; AddInfoReservasjonTarget takes no values.
        /// </summary>
        bool TargetNextInfoReservasjon();
		void AddInfoReservasjonTarget();
        #endregion
        #region infoTidligereSykdommer
        /// <summary>
        /// Returns bool, while AddInfoTidligereSykdommerTarget takes no values.
        /// </summary>
        bool TargetNextInfoTidligereSykdommer();

		void AddInfoTidligereSykdommerTarget();

		/// <summary>
		/// Void getter; funksjonshemmingKroniskSykdom is a plain bool and always has a value.
		/// </summary>
		void GetTidligereSykdomFragment(
			out bool funksjonshemmingKroniskSykdom,
			out string tidligereSykdom,
			out string diagnoseKode,
			out string diagnoseKodeverk);

		/// <summary>
		/// Same order as GetTidligereSykdomFragment; diagnosekode and diagnosekodeverk differ only
		/// in letter case from the getter's names, which matters to callers using named arguments
		/// because C# names are case-sensitive.
		/// </summary>
		void AddTidligereSykdomFragment(
			bool funksjonshemmingKroniskSykdom,
			string tidligereSykdom,
			string diagnosekode,
			string diagnosekodeverk);
        #endregion
        #region infoVurderinger
        /// <summary>
        /// AddInfoVurderingerTarget takes no values; TargetNextInfoVurderinger returns bool, while
        /// TargetInnholdVurdering below returns void.
        /// </summary>
        void AddInfoVurderingerTarget();
		bool TargetNextInfoVurderinger();
		void TargetInnholdVurdering();

		/// <summary>
		/// Void getter; fraDato and tilDato are DateTime? and can each be null.
		/// </summary>
		void GetInnholdVurdering(
			out string vurderingGjelder,
			out DateTime? fraDato,
			out DateTime? tilDato,
			out string kategoriHelsepersonell);

		/// <summary>
		/// Same four values as GetInnholdVurdering, in the same order.
		/// </summary>
		void AddInnholdVurderingTarget(
			string vurderingGjelder,
			DateTime? fraDato,
			DateTime? tilDato,
			string kategoriHelsepersonell);
		
		/// <summary>
		/// One stikkord per call with a bool result; AddStikkord writes one per call.
		/// </summary>
		bool GetNextStikkord(
			out string stikkord);
		
		void AddStikkord(
			string stikkord);
		
		/// <summary>
		/// Returns two code and code-system pairs plus a free-text assessment, with a bool result.
		/// </summary>
		bool GetNextEnkeltvurdering(
			out string funksjonsomrade,
			out string funksjonsomradeKodeverk,
			out string kodetVurdering,
			out string kodetVurderingKodeverk,
			out string vurderingTekst
			);
		
		/// <summary>
		/// Same five values as GetNextEnkeltvurdering, in the same order.
		/// </summary>
		void AddEnkeltvurdering(
			string funksjonsomrade,
			string funksjonsomradeKodeverk,
			string kodetVurdering,
			string kodetVurderingKodeverk,
			string vurderingTekst
			);
        #endregion
        #region iverksatteTiltak
        /// <summary>
        /// Returns bool, while AddIverksatteTiltakTarget takes no values.
        /// </summary>
        bool TargetNextIverksatteTiltak();
		void AddIverksatteTiltakTarget();
		#endregion
		#region tidsfestetHendelse
		/// <summary>
		/// Void getter with the same six outputs as GetNextTidsfestetHendelse; anslag is a plain
		/// bool and always has a value.
		/// </summary>
		void GetTidsfestetHendelse(
			out string hendelsekode,
			out string beskrivelseAvHendelse,
			out DateTime? tidspunktForHendelse,
			out bool anslag,
			out string merknad,
			out string stedForHendelse);
		
		/// <summary>
		/// Same outputs as GetTidsfestetHendelse, with a bool result added.
		/// </summary>
		bool GetNextTidsfestetHendelse(
			out string hendelsekode,
			out string beskrivelseAvHendelse,
			out DateTime? tidspunktForHendelse,
			out bool anslag,
			out string merknad,
			out string stedForHendelse);
		
		/// <summary>
		/// Takes seven values, one more than either getter returns: hendelseskodeKodeverk follows
		/// hendelsekode, so positional callers must place it second.
		/// </summary>
		void AddTidsfestetHendelse(
			string hendelsekode,
			string hendelseskodeKodeverk,
			string beskrivelseAvHendelse,
			DateTime? tidspunktForHendelse,
			bool anslag,
			string merknad,
			string stedForHendelse);
        #endregion
        #region utskrevetTil
        /// <summary>
        /// Void getter returning two code and code-system pairs followed by merknad.
        /// </summary>
        void GetUtskrevetTil(
			out string uttilstand,
			out string uttilstandKodeverk,
			out string utTil,
			out string utTilKodeverk,
			out string merknad
			);
		
		/// <summary>
		/// Same five strings as GetUtskrevetTil, in the same order.
		/// </summary>
		void AddUtskrevetTil(
			string uttilstand,
			string uttilstandKodeverk,
			string utTil,
			string utTilKodeverk,
			string merknad
			);
        #endregion
        #region eksisterendeTjenste
        /// <summary>
        /// Ten outputs with a bool result; antallEnheter is a string, so quantities travel as text,
        /// and privatTjeneste is a plain bool.
        /// </summary>
        bool GetNextEksisterendeTjeneste(
			out string iPlosTjenestetype,
			out string betegnelseTjeneste,
			out bool privatTjeneste,
			out string tjenestenLevertAv,
			out string opplysningerOmTjenesten,
			out string antallEnheter,
			out string enhet,
			out DateTime? startDato,
			out DateTime? sluttDato,
			out string merknad
			);
		
		/// <summary>
		/// Same ten values as GetNextEksisterendeTjeneste, in the same order; both dates may be
		/// null.
		/// </summary>
		void AddEksisterendeTjeneste(
			string iPlosTjenestetype,
			string betegnelseTjeneste,
			bool privatTjeneste,
			string tjenestenLevertAv,
			string opplysningerOmTjenesten,
			string antallEnheter,
			string enhet,
			DateTime? startDato,
			DateTime? sluttDato,
			string merknad
			);
        #endregion
        #region infoAndreViktigeOpplysninger
        /// <summary>
        /// Takes no values; TargetInfoAndreViktigeOpplysninger returns bool.
        /// </summary>
        void AddInfoAndreViktigeOpplysningerTarget();
		bool TargetInfoAndreViktigeOpplysninger();

		/// <summary>
		/// One value per call with a bool result; AddNextSarskilteTiltak writes one per call.
		/// </summary>
		bool GetNextSarskilteTiltak(
			out string sarskilTiltak);
		
		void AddNextSarskilteTiltak(
			string sarskilTiltak);
		
		/// <summary>
		/// Returns bool, while AddOpplysningerOmHjelpemidlerTarget takes no values.
		/// </summary>
		bool TargetOpplysningerOmHjelpemidler();
		
		void AddOpplysningerOmHjelpemidlerTarget();
        #endregion
        #region hjelpemidler
        /// <summary>
        /// Returns bool; briller and hjelpemiddelHorsel are strings and paceMaker is bool?, which
        /// can be null.
        /// </summary>
        bool GetNextFasteHjelpemidler(
			out string briller,
			out string hjelpemiddelHorsel,
			out bool? paceMaker,
			out string merknad);
		
		/// <summary>
		/// Same four values as GetNextFasteHjelpemidler, in the same order.
		/// </summary>
		void AddFasteHjelpemidler(
			string briller,
			string hjelpemiddelHorsel,
			bool? paceMaker,
			string merknad
		);
        #endregion
        #region statusHjelpemiddel
        /// <summary>
        /// Returns bool; the status and description getters below return void.
        /// </summary>
        bool TargetNextStatusHjelpemiddel();
		
		/// <summary>
		/// Single-value getter; status is the only field AddStatusHjelpemiddelTarget writes too.
		/// </summary>
		void GetStatusHjelpemiddel(
			out string status
		);
		
		void AddStatusHjelpemiddelTarget(
			string status
		);
		
		/// <summary>
		/// sekvensnummer is a string rather than a numeric type, so ordering by it is not enforced
		/// by the contract.
		/// </summary>
		void GetHjelpemiddelbeskrivelse(
			out string sekvensnummer,
			out string hjelpemiddelkodeRTV,
			out string betegnelseHjelpemiddel
		);
		
		/// <summary>
		/// Same three strings as GetHjelpemiddelbeskrivelse, in the same order.
		/// </summary>
		void AddHjelpemiddelbeskrivelse(
			string sekvensnummer,
			string hjelpemiddelkodeRTV,
			string betegnelseHjelpemiddel
		);
        #endregion
        #region innholdKonsultasjon
        /// <summary>
        /// Void getter returning two strings; AddInnholdKonsultasjon takes them in the same order.
        /// </summary>
        void GetInnholdKonsultasjon(
			out string typeInnholdKonsultasjon,
			out string merknad
		);
		
		void AddInnholdKonsultasjon(
			string typeInnholdKonsultasjon,
			string merknad
		);
        #endregion

        #region PersonTolkebehov
        /// <summary>
        /// Takes no arguments and returns bool; the region contains no other member, as is also the
        /// case for PreferertTolk, FramsattAv and TrukketTilbakeAv.
        /// </summary>
        bool TargetPersonTolkebehov();
        #endregion
        #region PreferertTolk
        bool TargetPreferertTolk();
        #endregion

        #region FramsattAv
        bool TargetFramsattAv();
        #endregion

        #region TrukketTilbakeAv
        bool TargetTrukketTilbakeAv();
        #endregion

        #region OpplysningerTilSoknad
        /// <summary>
        /// Returns bool; egensoknadSendt is a plain bool and always has a value.
        /// </summary>
        bool GetOpplysningerTilSoknad(
            out bool egensoknadSendt,
            out string merknad);

        /// <summary>
        /// Same two values as GetOpplysningerTilSoknad, in the same order.
        /// </summary>
        void AddOpplysningerTilSoknad(
            bool egensoknadSendt,
            string merknad);
        /// <summary>
        /// Returns bool, while AddInfoIPLOSrelevantInformasjonTarget takes no values.
        /// </summary>
        bool TargetInfoIPLOSrelevantInformasjon();
        void AddInfoIPLOSrelevantInformasjonTarget();
        /// <summary>
        /// Returns bool; the diagnosis time span itself is read and written by the two members
        /// below.
        /// </summary>
        bool TargetNextTidsperiodeDiagnose();
        /// <summary>
        /// startdatoDiagnose is a plain DateTime, so a start date is always required, while
        /// sluttdatoDiagnose may be null for an open-ended period.
        /// </summary>
        void AddTidsperiodeDiagnoseTarget(DateTime startdatoDiagnose, DateTime? sluttdatoDiagnose);
        /// <summary>
        /// The start date is always assigned as a DateTime value; only the end date can come back
        /// null.
        /// </summary>
        void GetTidsperiodeDiagnose(out DateTime startdatoDiagnose, out DateTime? sluttdatoDiagnose);
        /// <summary>
        /// TargetNextOpplysningOpphold returns bool; AddOpplysningOppholdTarget takes no values.
        /// </summary>
        bool TargetNextOpplysningOpphold();
        void AddOpplysningOppholdTarget();
        #endregion

        #region TjenenstenKanLeveres
        /// <summary>
        /// Seven string outputs with a bool result; vedInstitusjon and antallEnheterOnsket are
        /// strings rather than bool or numeric types.
        /// </summary>
        bool GetNextTjenesteBehov(out string iPlosTjenestetype, out string iPlosTjenestetypeKodeverk, out string betegnelseTjeneste, out string vedInstitusjon,
            out string beskrivelseAvTjeneste, out string antallEnheterOnsket, out string enhet);

        /// <summary>
        /// Same seven values as GetNextTjenesteBehov, in the same order.
        /// </summary>
        void AddTjenesteBehov(string iPlosTjenestetype, string iPlosTjenestetypeKodeverk, string betegnelseTjeneste, string vedInstitusjon,
            string beskrivelseAvTjeneste, string antallEnheterOnsket, string enhet);
        #endregion

        #region InformasjonOmTime

        /// <summary>
        /// Returns bool with no arguments, separate from GetNextInfoKontrolltime below, which also
        /// returns bool.
        /// </summary>
        bool TargetNextInfoKontrolltime();
        /// <summary>
        /// Besides its bool result, hands back two plain bool flags, hasInformasjonOmTime and
        /// hasKontrolltimeBestilt, but none of the appointment fields; those come from
        /// GetInformasjonOmTime.
        /// </summary>
        bool GetNextInfoKontrolltime(out bool hasInformasjonOmTime, out bool hasKontrolltimeBestilt);
        /// <summary>
        /// tidspunktTime is DateTime? and may be null; the other flags are plain bool and always
        /// assigned.
        /// </summary>
        void GetInformasjonOmTime(out bool bestiltKontrolltime, out DateTime? tidspunktTime, out string varihet, out string stedTime, out bool pasientInformert, out bool parorendeInformert);
        /// <summary>
        /// Same six values as GetInformasjonOmTime, in the same order.
        /// </summary>
        void AddInformasjonOmTime(bool bestiltKontrolltime, DateTime? tidspunktTime, string varihet, string stedTime, bool pasientInformert, bool parorendeInformert);
       
        #endregion

        #region TilknyttetEnhet
            /// <summary>
            /// Single-field group: merknad is the only value that GetTilknyttetEnhet reads and
            /// AddTilknyttetEnhetTarget writes.
            /// </summary>
            bool TargetNextTilknyttetEnhet();
            void GetTilknyttetEnhet(out string merknad);
            void AddTilknyttetEnhetTarget(string merknad);
        #endregion
        #region TypeInnholdIMelding
        /// <summary>
        /// Returns bool with three strings; AddTypeInnholdIMelding takes them in the same order.
        /// </summary>
        bool GetTypeInnholdIMelding(out string typeInnhold, out string typeInnholdKodeverk, out string merknad);

        void AddTypeInnholdIMelding(string typeInnhold, string typeInnholdKodeverk, string merknad);
        #endregion
        #region InformasjonOmTentativTime

        /// <summary>
        /// tentativtTidspunktTime is a string, unlike the DateTime? tidspunktTime in
        /// GetInformasjonOmTime, so its format is not fixed by the type.
        /// </summary>
        void GetInformasjonOmTentativTime(out string tentativtTidspunktTime, out string stedTime,
            out string merknad, out bool pasientInformert, out bool parorendeInformert);

        /// <summary>
        /// Same five values as GetInformasjonOmTentativTime, in the same order.
        /// </summary>
        void AddInformasjonOmTentativTime(string tentativtTidspunktTime, string stedTime,
            string merknad, bool pasientInformert, bool parorendeInformert);
        #endregion
    }
}
