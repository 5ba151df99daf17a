/*
 * Gives an abstract message handler the read and build operations for a PLO-style message body
 * whose elements are XML classes, and steers every one of them through the inherited target stack.
 * A caller moves down the tree with Target and TargetNext methods, reads the element on top of the
 * stack with Get and GetNext methods, and creates elements with Add methods that attach a new
 * object to the parent found on the stack. The AddTarget variants also push the new object so its
 * own children can be added next. Repeated items are walked with enumerators held by the parent
 * elements, and TargetNext methods first step out of the sibling pushed by the previous call.
 * Record, allergy and medication parts are forwarded to EPJ helper handlers created on first use
 * with this handler's TargetStack, and stylesheet choice defers to a v1.4 or v1.5 compatibility
 * handler when one is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MessageCodes;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave;


namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    /// <summary>
    /// Concrete subclasses supply the message type and version; everything else here acts on
    /// whatever object sits on the target stack, so the order of calls decides where a new element
    /// lands and which element a getter reads.
    /// </summary>
    public abstract class poKomponentHandlerBase : MessageHandler, IPomeldingHandlerBase
    {
        public abstract MessageType MessageType { get; }
        public abstract MessageVersion MessageVersion { get; }

        /// <summary>
        /// Optional compatibility handlers for older message versions. XsltResourceName checks them
        /// in order, with the v1.4 handler first, and falls back to the v1.6 stylesheet only when
        /// both are null.
        /// </summary>
        protected PoV14meldingHandlerBase _compability_v14;
        protected poKomponentHandlerBaseV15 _compability_v15;

        /// <summary>
        /// Previewing is refused at this level: the call throws on every invocation, and the
        /// message sends the caller to the MsgHead handler instead.
        /// </summary>
        public override string Preview()
        {
            throw new Exception("The preview function should be called on MsgHead, not the PLO message");
        }

        /// <summary>
        /// Same refusal as Preview for the stream form, so no stream is ever produced by this
        /// class.
        /// </summary>
        public override System.IO.MemoryStream PreviewStream()
        {
            throw new Exception("The preview function should be called on MsgHead, not the PLO message");
        }

        #region EPJ support
        /// <summary>
        /// Backing field for EpjMessageHandler. It holds an EPJLegemiddelHandler instance of its
        /// own, separate from the one behind EpjLegemiddelHandler, so the meta-info calls and the
        /// medication calls go to two different helper objects.
        /// </summary>
        private EPJLegemiddelHandler _epjMessageHandler = null;
        /// <summary>
        /// Lazily created helper seen only through its IEPJMessageHandler interface; GetMetaInfo
        /// and both AddMetaInfo overloads use it.
        /// </summary>
        private IEPJMessageHandler EpjMessageHandler
        {
            get
            {
                if (_epjMessageHandler == null)
                {
                    _epjMessageHandler = new EPJLegemiddelHandler();
                    // TargetStack is handed over only when the helper is first built, so the
                    // helper acts on the targets this handler has reached; a TargetStack assigned
                    // to this handler later is not passed on to a helper that already exists.
                    _epjMessageHandler.TargetStack = this.TargetStack;
                }
                return _epjMessageHandler;
            }
        }

        private EPJLegemiddelHandler _epjLegemiddelHandler = null;

        /// <summary>
        /// Lazy helper for the medication parts; the Legemiddel, administration and prescription
        /// methods further down forward to this instance.
        /// </summary>
        private EPJLegemiddelHandler EpjLegemiddelHandler
        {
            get
            {
                if (_epjLegemiddelHandler == null)
                {
                    _epjLegemiddelHandler = new EPJLegemiddelHandler();
                    // As with the other helpers, the stack is copied over only on creation.
                    _epjLegemiddelHandler.TargetStack = this.TargetStack;
                }
                return _epjLegemiddelHandler;
            }
        }

        private EPJCaveHandler _epjCaveHandler = null;

        /// <summary>
        /// Lazy helper serving the Cave, StikkordCave, Allerginotat and Allergi methods, created on
        /// the first such call.
        /// </summary>
        private EPJCaveHandler EpjCaveHandler
        {
            get
            {
                if (_epjCaveHandler == null)
                {
                    _epjCaveHandler = new EPJCaveHandler();
                    _epjCaveHandler.TargetStack = this.TargetStack;
                }
                return _epjCaveHandler;
            }
        }

        private EPJJournalnotatHandler _epjJournalnotatHandler = null;

        /// <summary>
        /// Lazy helper for the journal text and Notater methods; once created, all of those calls
        /// reach the same instance.
        /// </summary>
        private EPJJournalnotatHandler EpjJournalnotatHandler
        {
            get
            {
                if (_epjJournalnotatHandler == null)
                {
                    _epjJournalnotatHandler = new EPJJournalnotatHandler();
                    _epjJournalnotatHandler.TargetStack = this.TargetStack;
                }
                return _epjJournalnotatHandler;
            }
        }

        #endregion

        #region Check XMLStylesheet robustness
        /// <summary>
        /// Picks the stylesheet resource name. The v1.4 compatibility handler wins when set, then
        /// the v1.5 one, and only with neither does the fixed v1.6 name apply. Example: with both
        /// set, the v1.4 name is returned because the v1.5 branch is never reached.
        /// </summary>
        protected override string XsltResourceName()
        {
            if (_compability_v14 != null)
                return GetXsltResourceName(_compability_v14);
            else if (_compability_v15 != null)
                return GetXsltResourceName(_compability_v15);
            else
                return "PLO-v1.6-2html.xsl";
        }

        /// <summary>
        /// Supplies prefix and namespace pairs for stylesheet processing: kith, fk1 and po. A new
        /// list is built on each call, so a caller may change the returned list without affecting
        /// later calls.
        /// </summary>
        protected override List<KeyValuePair<string, string>> ExtraNamespaces()
        {
            List<KeyValuePair<string, string>> extraNS = new List<KeyValuePair<string, string>>();
            extraNS.Add(new KeyValuePair<string, string>("kith", "http://www.kith.no/xmlstds"));
            extraNS.Add(new KeyValuePair<string, string>("fk1", "http://www.kith.no/xmlstds/felleskomponent1"));
            extraNS.Add(new KeyValuePair<string, string>("po", "http://www.kith.no/xmlstds/po/poKomponent/2009-06-30"));
            return extraNS;
        }
        #endregion

        #region To XML
        /// <summary>
        /// Validation is carried out by serializing the message with the flag set to true; the
        /// serialized result is not kept, so any problem shows up only through what
        /// SerializeMessage raises.
        /// </summary>
        public void Validate()
        {
            this.SerializeMessage(true);
        }

        #endregion

        #region InformasjonOmForsendelsen

        /// <summary>
        /// Moves the stack down to the InformasjonOmForsendelsen already held by the current
        /// parent.
        /// </summary>
        public void TargetInformasjonOmForsendelsen()
        {
            IInformasjonOmForsendelsenParent parent =
                GetTarget<IInformasjonOmForsendelsenParent>();
            // The child is pushed without a null check, so GetInformasjonOmForsendelsen afterwards
            // needs the element to exist.
            PushTarget(parent.InformasjonOmForsendelsen);
        }

        /// <summary>
        /// Reads the InformasjonOmForsendelsen on top of the stack, reached either by
        /// TargetInformasjonOmForsendelsen or by AddInformasjonOmForsendelsen.
        /// </summary>
        public void GetInformasjonOmForsendelsen(out string forsendelsesstatus,
            out bool? forbeholdOmVideresending,
            out bool? svarPaaForesporsel,
            out bool has_Foresporsel
            )
        {
            InformasjonOmForsendelsen target = GetTarget<InformasjonOmForsendelsen>();

            // Each optional flag comes back as null when its Specified marker is false and as the
            // stored bool otherwise; for example SvarPaaForesporsel holding true with Specified
            // false yields null.
            forbeholdOmVideresending = target.__ForbeholdOmVideresendingSpecified ? target.__ForbeholdOmVideresending : default(bool?);
            svarPaaForesporsel = target.__SvarPaaForesporselSpecified ? target.__SvarPaaForesporsel : default(bool?);
            forsendelsesstatus = GetCSValue(target.__Forsendelsesstatus);
            // Only the presence of a Foresporsel child is reported here; its contents are read
            // with GetForesporsel, which works on the same target.
            has_Foresporsel = target.__Foresporsel != null;
        }

        /// <summary>
        /// Creates a new InformasjonOmForsendelsen, replacing any the parent already had, and
        /// pushes it so that AddForesporsel can attach to it next.
        /// </summary>
        public void AddInformasjonOmForsendelsen(string forsendelsesstatus,
            bool? forbeholdOmVideresending,
            bool? svarPaaForesporsel
            )
        {
            IInformasjonOmForsendelsenParent parent =
                GetTarget<IInformasjonOmForsendelsenParent>();

            InformasjonOmForsendelsen info = new InformasjonOmForsendelsen();
            // The forwarding status is coded against code list 7309 through GetCS.
            CS forsendelsesstatusCS = GetCS(MessageCode.KithCode.code_7309_tjenestetype, forsendelsesstatus);
            info.__Forsendelsesstatus = forsendelsesstatusCS;
            
            // Optional flags are written only when a value is given, and their Specified markers
            // are raised with them so the getter can tell an absent flag from false.
            if (forbeholdOmVideresending != null)
            {
                info.__ForbeholdOmVideresending = forbeholdOmVideresending.Value;
                info.__ForbeholdOmVideresendingSpecified = true;
            }

            if (svarPaaForesporsel != null)
            {
                info.__SvarPaaForesporsel = svarPaaForesporsel.Value;
                info.__SvarPaaForesporselSpecified = true;
            }

            parent.InformasjonOmForsendelsen = info;

            // Pushing makes the new element the current target; the caller steps out of it when
            // finished.
            PushTarget(info);
        }
        #endregion

        #region Foresporsel
        /// <summary>
        /// Returns false with every output null when the current InformasjonOmForsendelsen has no
        /// Foresporsel, so callers test the result before using the values.
        /// </summary>
        public bool GetForesporsel(out string typeForesp,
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
            )
        {
            InformasjonOmForsendelsen target = GetTarget<InformasjonOmForsendelsen>();
            Foresporsel foresp = target.__Foresporsel;
            if (foresp == null)
            {
                // Out parameters must all be assigned before returning, so the absent case fills
                // them with null in one chained assignment.
                refDokIdForesp = typeForesp = typeForespKodeverk = formaal = formaalKodeverk = hastegrad = typeJournalinfo =
                typeJournalinfoKodeverk = sporsmal = begrunnelse = null;
                fraDato = tilDato = default(DateTime?);
                return false;
            }
            // GetCV splits a coded value into its value and code-list outputs; Formål gets the
            // same split through two separate helper calls.
            GetCV(foresp.__TypeForesp, out typeForesp, out typeForespKodeverk);
            formaal = GetCVValue(foresp.__Formål);
            formaalKodeverk = GetCVKodeverk(foresp.__Formål);
            hastegrad = GetCSValue(foresp.__Hastegrad);
            GetCV(foresp.__TypeJournalinfo, out typeJournalinfo, out typeJournalinfoKodeverk);
            sporsmal = foresp.Sporsmal;
            begrunnelse = foresp.Begrunnelse;
            // Dates come back only when their Specified marker is set, otherwise null, even if a
            // date value is stored in the field.
            fraDato = foresp.__FraDatoSpecified ? foresp.__FraDato : default(DateTime?);
            tilDato = foresp.__TilDatoSpecified ? foresp.__TilDato : default(DateTime?);
            refDokIdForesp = foresp.RefDokIdForesp;
            return true;
        }

        /// <summary>
        /// Builds a Foresporsel from the given values and sets it on the current
        /// InformasjonOmForsendelsen, replacing any earlier one. Nothing is pushed, so the stack is
        /// unchanged afterwards.
        /// </summary>
        public void AddForesporsel(string typeForesp,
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
            )
        {
            InformasjonOmForsendelsen target = GetTarget<InformasjonOmForsendelsen>();
            Foresporsel foresp = new Foresporsel();

            foresp.__TypeForesp = GetCV(typeForespKodeverk, typeForesp);
            // The Formål CV is built by hand, with V and S copied straight from the arguments, so
            // it is created even when both arguments are null.
            CV formaalCV = new CV();
            formaalCV.__V = formaal;
            formaalCV.__S = formaalKodeverk;
            foresp.__Formål = formaalCV;
            // Urgency is coded against code list 9067; the two other coded fields take their code
            // lists from the caller.
            foresp.__Hastegrad = GetCS(MessageCode.KithCode.code_9067_HastegradForASvarePaForesporsel, hastegrad);
            foresp.__TypeJournalinfo = GetCV(typeJournalinfoKodeverk, typeJournalinfo);
            foresp.Sporsmal = sporsmal;
            foresp.Begrunnelse = begrunnelse;

            // Each date is stored only when given, and raising its Specified marker lets
            // GetForesporsel return it.
            if (fraDato != null)
            {
                foresp.__FraDato = fraDato.Value;
                foresp.__FraDatoSpecified = true;
            }

            if (tilDato != null)
            {
                foresp.__TilDato = tilDato.Value;
                foresp.__TilDatoSpecified = true;
            }

            foresp.RefDokIdForesp = refDokIdForesp;

            target.__Foresporsel = foresp;
        }
        #endregion

        #region TilleggsopplysningPasient
        /// <summary>
        /// Returns false when the current parent has no TilleggsopplysningPasient. The outputs are
        /// nulled first so both paths leave them assigned.
        /// </summary>
        public bool GetTilleggsopplysningPasient(out string sivilStatus,
            out bool? borAlene,
            out string sprak
            )
        {
            sprak = null;
            borAlene = null;
            sivilStatus = null;

            ITilleggsopplysningPasientParent parent =
                GetTarget<ITilleggsopplysningPasientParent>();

            TilleggsopplysningPasient target = parent.TilleggsopplysningPasient;
            if (target == null)
                return false;

            sivilStatus = GetCSValue(target.__SivilStatus);
            borAlene = target.__BorAlene;
            sprak = GetCSValue(target.__Sprak);

            return true;
        }

        /// <summary>
        /// Creates the patient supplement and sets it on the current parent, replacing an earlier
        /// one; it is not pushed.
        /// </summary>
        public void AddTilleggsopplysningPasient(string sivilStatus,
            bool? borAlene,
            string sprak
            )
        {
            ITilleggsopplysningPasientParent parent =
                GetTarget<ITilleggsopplysningPasientParent>();

            TilleggsopplysningPasient target = new TilleggsopplysningPasient();

            // Civil status is coded against 8724 and language against 3303, while borAlene is
            // written and marked present only when non-null.
            target.__SivilStatus = GetCS(MessageCode.KithCode.code_8724_JuridiskSivilstatus, sivilStatus);
            if (borAlene != null)
            {
                target.__BorAlene = borAlene.Value;
                target.__BorAleneSpecified = true;
            }
            target.__Sprak = GetCS(MessageCode.KithCode.code_3303_Spraak, sprak);

            parent.TilleggsopplysningPasient = target;
        }
        #endregion

        #region ParorendeForesatt
        /// <summary>
        /// Advances to the next ParorendeForesatt and pushes it. Stepping out first drops the item
        /// pushed by the previous call, so the collection parent is the current target again before
        /// the parent lookup.
        /// </summary>
        public bool TargetNextParorendeForesatt()
        {
            StepOutIfCurrentTargetTypeOf<ParorendeForesatt>();
            IParorendeForesattCollectionParent parent =
                GetTarget<IParorendeForesattCollectionParent>();
            // Iteration position comes from the enumerator the parent hands out, passed to
            // TargetNext by reference; the bool result tells the caller whether another item was
            // reached.
            IEnumerator en = parent.ParorendeForesattCollectionEnum;
            return TargetNext(parent.ParorendeForesattCollection, ref en);
        }

        /// <summary>
        /// Reads the ParorendeForesatt on top of the stack, as reached by
        /// TargetNextParorendeForesatt or AddParorendeForesatt; relation and care role come back as
        /// decoded code values.
        /// </summary>
        public void GetParorendeForesatt(out string slektskap,
            out string omsorgsfunksjon,
            out string fodselsarMindrearigParorende,
            out string merknad
            )
        {
            ParorendeForesatt target = GetTarget<ParorendeForesatt>();

            slektskap = GetCSValue(target.__Slektskap);
            omsorgsfunksjon = GetCSValue(target.__Omsorgsfunksjon);
            fodselsarMindrearigParorende = target.__FodselsarMindrearigParorende;
            merknad = target.__Merknad;
        }

        /// <summary>
        /// Appends a new ParorendeForesatt to the current parent's collection and pushes it, so
        /// details of the person can be added under it.
        /// </summary>
        public void AddParorendeForesatt(string slektskap,
            string omsorgsfunksjon,
            string fodselsarMindrearigParorende,
            string merknad
            )
        {
            IParorendeForesattCollectionParent parent =
                GetTarget<IParorendeForesattCollectionParent>();

            ParorendeForesatt target = new ParorendeForesatt();

            // Relation is coded against 9033 and care role against 9050.
            target.__Slektskap = GetCS(MessageCode.KithCode.code_9033_Slektskap, slektskap);
            target.__Omsorgsfunksjon = GetCS(MessageCode.KithCode.code_9050_Omsorgsfunksjon, omsorgsfunksjon);
            target.__FodselsarMindrearigParorende = fodselsarMindrearigParorende;
            target.__Merknad = merknad;

            // The ArrayList is created on first use, so a parent with no relatives yet can still
            // receive one.
            if (parent.ParorendeForesattCollection == null)
                parent.ParorendeForesattCollection = new ArrayList();

            parent.ParorendeForesattCollection.Add(target);
            PushTarget(target);
        }
        #endregion

        #region KontaktpersonHelsepersonell
        /// <summary>
        /// Same step-out-then-advance walk as TargetNextParorendeForesatt, over the
        /// KontaktpersonHelsepersonell collection of the current parent.
        /// </summary>
        public bool TargetNextKontaktpersonHelsepersonell()
        {
            StepOutIfCurrentTargetTypeOf<KontaktpersonHelsepersonell>();
            IKontaktpersonHelsepersonellCollectionParent parent =
                GetTarget<IKontaktpersonHelsepersonellCollectionParent>();
            IEnumerator en = parent.KontaktpersonHelsepersonellCollectionEnum;
            return TargetNext(parent.KontaktpersonHelsepersonellCollection, ref en);
        }

        /// <summary>
        /// Reads the remark of the contact on top of the stack.
        /// </summary>
        public void GetKontaktpersonHelsepersonell(out string merknad)
        {
            KontaktpersonHelsepersonell target = GetTarget<KontaktpersonHelsepersonell>();
            merknad = target.__Merknad;
        }

        /// <summary>
        /// Appends and pushes a new contact with only its remark set; the collection is created on
        /// the first call.
        /// </summary>
        public void AddKontaktpersonHelsepersonell(string merknad)
        {
            IKontaktpersonHelsepersonellCollectionParent parent =
                GetTarget<IKontaktpersonHelsepersonellCollectionParent>();
            KontaktpersonHelsepersonell target = new KontaktpersonHelsepersonell();

            target.__Merknad = merknad;

            if (parent.KontaktpersonHelsepersonellCollection == null)
                parent.KontaktpersonHelsepersonellCollection = new ArrayList();

            parent.KontaktpersonHelsepersonellCollection.Add(target);
            PushTarget(target);
        }
        #endregion

        #region AnsvarForRapport
        /// <summary>
        /// Step-out-then-advance walk over the AnsvarForRapport collection of the current parent.
        /// </summary>
        public bool TargetNextAnsvarForRapport()
        {
            StepOutIfCurrentTargetTypeOf<AnsvarForRapport>();
            IAnsvarForRapportCollectionParent parent =
                GetTarget<IAnsvarForRapportCollectionParent>();
            IEnumerator en = parent.AnsvarForRapportCollectionEnum;
            return TargetNext(parent.AnsvarForRapportCollection, ref en);
        }

        /// <summary>
        /// Reads the AnsvarForRapport on top of the stack; the relation type is returned as its
        /// code value only, without the code list.
        /// </summary>
        public void GetAnsvarForRapport(out DateTime? godkjentDato,
            out string typeRelasjon,
            out string merknad
            )
        {
            AnsvarForRapport target = GetTarget<AnsvarForRapport>();

            godkjentDato = target.__GodkjentDato;
            typeRelasjon = GetCVValue(target.__TypeRelasjon);
            merknad = target.__Merknad;
        }

        /// <summary>
        /// Appends and pushes a new AnsvarForRapport. The approval date is passed through
        /// GetDateTime and marked present only when given, and the relation type is coded against
        /// 8254.
        /// </summary>
        public void AddAnsvarForRapport(DateTime? godkjentDato,
            string typeRelasjon,
            string merknad
            )
        {
            IAnsvarForRapportCollectionParent parent =
                GetTarget<IAnsvarForRapportCollectionParent>();

            AnsvarForRapport target = new AnsvarForRapport();
            if (godkjentDato != null)
            {
                target.__GodkjentDato = GetDateTime(godkjentDato.Value);
                target.__GodkjentDatoSpecified = true;
            }
            target.__TypeRelasjon = GetCV(MessageCode.KithCode.code_8254_TypeRelasjon, typeRelasjon);
            target.__Merknad = merknad;

            if (parent.AnsvarForRapportCollection == null)
                parent.AnsvarForRapportCollection = new ArrayList();

            parent.AnsvarForRapportCollection.Add(target);
            PushTarget(target);
        }
        #endregion

        #region SendtDokument
        /// <summary>
        /// Advances the parent's SendtDokument enumerator and copies the entry out without pushing
        /// it; false means there is no further entry, with every output at its default.
        /// </summary>
        public bool GetNextSendtDokument(out string opplysning,
            out bool jaNei,
            out DateTime? datoSendt,
            out string typeMottager,
            out string navnMottager,
            out string merknad
            )
        {
            // Defaults are set before the lookup so the false path needs no further assignments;
            // jaNei defaults to false because a plain bool cannot be null.
            merknad = navnMottager = typeMottager = null;
            datoSendt = default(DateTime?);
            jaNei = default(bool);
            opplysning = null;

            ISendtDokumentCollectionParent parent =
                GetTarget<ISendtDokumentCollectionParent>();
            IEnumerator en = parent.SendDokumentCollectionEnum;
            SendtDokument target = GetNext<SendtDokument>(parent.SendDokumentCollection, ref en);
            if (target == null)
                return false;

            merknad = target.__Merknad;
            navnMottager = target.__NavnMottaker;
            typeMottager = GetCVValue(target.__TypeMottaker);
            // Date and yes/no values are taken only when marked present, so an unmarked jaNei
            // reads as false.
            if (target.__DatoSendtSpecified)
                datoSendt = target.__DatoSendt;
            if (target.__JaNeiSpecified)
                jaNei = target.__JaNei;
            opplysning = GetCVValue(target.__Opplysning);

            return true;
        }

        /// <summary>
        /// Appends a SendtDokument to the current parent's collection without pushing it; the
        /// ArrayList is created on first use.
        /// </summary>
        public void AddSendtDokument(string opplysning,
            bool jaNei,
            DateTime? datoSendt,
            string typeMottager,
            string navnMottager,
            string merknad
            )
        {
            ISendtDokumentCollectionParent parent =
                GetTarget<ISendtDokumentCollectionParent>();

            SendtDokument target = new SendtDokument();
            // Document type is coded against 8329 and recipient type against 8330.
            target.__Opplysning = GetCV(MessageCode.KithCode.code_8329_Dokumenttype, opplysning);

            // The yes/no value is always marked present, since the argument is a plain bool.
            target.__JaNei = jaNei;
            target.__JaNeiSpecified = true;

            if (datoSendt != null)
            {
                target.__DatoSendt = GetDateTime(datoSendt.Value);
                target.__DatoSendtSpecified = true;
            }

            target.__TypeMottaker = GetCV(MessageCode.KithCode.code_8330_Adressat, typeMottager);
            target.__NavnMottaker = navnMottager;
            target.__Merknad = merknad;

            if (parent.SendDokumentCollection == null)
                parent.SendDokumentCollection = new ArrayList();

            parent.SendDokumentCollection.Add(target);
        }
        #endregion

        #region EksisterendeTjeneste
        /// <summary>
        /// Reads the next EksisterendeTjeneste through the parent's enumerator without pushing it,
        /// and returns false with every output reset when the collection is exhausted.
        /// </summary>
        public bool GetNextEksisterendeTjeneste(out string iPlosTjenestetype,
            out string betegnelseTjeneste,
            out bool privatTjeneste,
            out string tjenestenLevertAv,
            out string opplysningerOmTjenesten,
            out string antallEnheter,
            out string enhet,
            out DateTime? startDato,
            out DateTime? sluttDato,
            out string merknad
            )
        {
            IEksisterendeTjenesteCollectionParent parent =
                GetTarget<IEksisterendeTjenesteCollectionParent>();
            IEnumerator en = parent.EksisterendeTjenesteCollectionEnum;

            merknad = null;
            sluttDato = default(DateTime?);
            startDato = default(DateTime?);
            enhet = null;
            antallEnheter = null;
            opplysningerOmTjenesten = null;
            tjenestenLevertAv = null;
            privatTjeneste = default(bool);
            betegnelseTjeneste = null;
            iPlosTjenestetype = null;

            EksisterendeTjeneste target = GetNext<EksisterendeTjeneste>(parent.EksisterendeTjenesteCollection, ref en);

            if (target == null)
                return false;

            merknad = target.__Merknad;
            if (target.__SluttdatoSpecified)
                sluttDato = target.__Sluttdato;
            if (target.__StartdatoSpecified)
                startDato = target.__Startdato;
            enhet = target.__Enhet;
            // The unit count is held as a decimal and converted back to a string by GetDecimal
            // only when marked present; otherwise antallEnheter stays null.
            if (target.__AntallEnheterSpecified)
                antallEnheter = GetDecimal(target.__AntallEnheter);
            opplysningerOmTjenesten = target.__OpplysningerOmTjenesten;
            tjenestenLevertAv = target.__TjenestenLevertAv;
            // An unmarked privatTjeneste keeps its default of false.
            if (target.__PrivatTjenesteSpecified)
                privatTjeneste = target.__PrivatTjeneste;
            betegnelseTjeneste = target.__BetegnelseTjeneste;
            iPlosTjenestetype = GetCVValue(target.__IPLOStjenestetype);

            return true;
        }

        /// <summary>
        /// Builds an EksisterendeTjeneste and appends it to the current parent's collection;
        /// nothing is pushed. The element is filled before the parent is looked up, so the target
        /// stack is read only once, at the end.
        /// </summary>
        public void AddEksisterendeTjeneste(string iPlosTjenestetype,
            string betegnelseTjeneste,
            bool privatTjeneste,
            string tjenestenLevertAv,
            string opplysningerOmTjenesten,
            string antallEnheter,
            string enhet,
            DateTime? startDato,
            DateTime? sluttDato,
            string merknad
            )
        {
            EksisterendeTjeneste target = new EksisterendeTjeneste();
            // Service type is coded against 9151.
            target.__IPLOStjenestetype = GetCV(MessageCode.KithCode.code_9151_iPLOSTjenestetype, iPlosTjenestetype);
            target.__BetegnelseTjeneste = betegnelseTjeneste;
            target.__PrivatTjeneste = privatTjeneste;
            target.__PrivatTjenesteSpecified = true;
            target.__TjenestenLevertAv = tjenestenLevertAv;
            target.__OpplysningerOmTjenesten = opplysningerOmTjenesten;
            // The count is produced from the string by GetDecimal and marked present whatever the
            // argument is, so the element always carries a count.
            target.__AntallEnheter = GetDecimal(antallEnheter);
            target.__AntallEnheterSpecified = true;
            target.__Enhet = enhet;

            // Start and end dates go through GetDateTime and are marked present only when given.
            if (startDato != null)
            {
                target.__Startdato = GetDateTime(startDato.Value);
                target.__StartdatoSpecified = true;
            }

            if (sluttDato != null)
            {
                target.__Sluttdato = GetDateTime(sluttDato.Value);
                target.__SluttdatoSpecified = true;
            }
            target.__Merknad = merknad;

            IEksisterendeTjenesteCollectionParent parent =
                GetTarget<IEksisterendeTjenesteCollectionParent>();

            // The ArrayList is created on first use before the append.
            if (parent.EksisterendeTjenesteCollection == null)
                parent.EksisterendeTjenesteCollection = new ArrayList();
            parent.EksisterendeTjenesteCollection.Add(target);
        }
        #endregion

        #region OpplysningerTilSoknad
        /// <summary>
        /// Get om klienten har sendt egen søknad
        /// Merknad: er kode/a fra iPLOS
        /// </summary>
        /// <returns>False if this info is not present in PLO</returns>
        public bool GetOpplysningerTilSoknad(out bool egensoknadSendt, out string merknad)
        {
            IOpplysningerTilSoknadParent parent =
                GetTarget<IOpplysningerTilSoknadParent>();
            // An absent element is reported as false with defaulted outputs rather than as an
            // error.
            if (parent.OpplysningerTilSoknad == null)
            {
                egensoknadSendt = default(bool);
                merknad = null;
                return false;
            }
            
            OpplysningerTilSoknad target = parent.OpplysningerTilSoknad;
            egensoknadSendt = target.__EgensoknadSendt;
            merknad = target.__Merknad;
            return true;
        }

        /// <summary>
        /// Legg til om klienten har sendt egen søknad
        /// Merknad: er kode/a fra iPLOS
        /// </summary>
        public void AddOpplysningerTilSoknad(bool egensoknadSendt, string merknad)
        {
            IOpplysningerTilSoknadParent parent =
                GetTarget<IOpplysningerTilSoknadParent>();
            // Replaces any earlier element; the flag is always marked present because a plain bool
            // is passed in.
            OpplysningerTilSoknad target = new OpplysningerTilSoknad();
            target.__EgensoknadSendt = egensoknadSendt;
            target.__EgensoknadSendtSpecified = true;
            target.__Merknad = merknad;
            parent.OpplysningerTilSoknad = target;
        }
        #endregion

        #region InfoMedisinskDiagnose
        /// <summary>
        /// Pushes the single InfoMedisinskDiagnose of the current parent and returns PushTarget's
        /// result for that child, which may be null when the parent has none.
        /// </summary>
        public bool TargetInfoMedisinskDiagnose()
        {
            IInfoMedisinskDiagnoseParent parent =
                GetTarget<IInfoMedisinskDiagnoseParent>();
            InfoMedisinskDiagnose target = parent.InfoMedisinskDiagnose;
            return PushTarget(target);
        }

        /// <summary>
        /// Step-out-then-advance walk over the InfoMedisinskDiagnose collection of the current
        /// parent.
        /// </summary>
        public bool TargetNextInfoMedisinskDiagnose()
        {
            StepOutIfCurrentTargetTypeOf<InfoMedisinskDiagnose>();

            IInfoMedisinskDiagnoseCollectionParent parent =
                GetTarget<IInfoMedisinskDiagnoseCollectionParent>();
            IEnumerator en = parent.InfoMedisinskDiagnoseEnum;
            return this.TargetNext(parent.InfoMedisinskDiagnoseCollection, ref en);
        }

        /// <summary>
        /// Adds a new InfoMedisinskDiagnose wherever the current target accepts it and pushes it.
        /// The current object is tested in order: a single-child parent gets it assigned, replacing
        /// an earlier one; a collection parent gets it appended; any other type raises
        /// InvalidTargetException naming both accepted interfaces. An object implementing both
        /// interfaces is treated as a single-child parent.
        /// </summary>
        public void AddInfoMedisinskDiagnoseTarget()
        {
            object parent = GetTarget();
            InfoMedisinskDiagnose target = new InfoMedisinskDiagnose();

            if (parent is IInfoMedisinskDiagnoseParent)
            {
                IInfoMedisinskDiagnoseParent p = (IInfoMedisinskDiagnoseParent)parent;
                p.InfoMedisinskDiagnose = target;
            }
            else if (parent is IInfoMedisinskDiagnoseCollectionParent)
            {
                IInfoMedisinskDiagnoseCollectionParent p =
                    (IInfoMedisinskDiagnoseCollectionParent)parent;
                // The collection parent's ArrayList is created on first use.
                if (p.InfoMedisinskDiagnoseCollection == null)
                    p.InfoMedisinskDiagnoseCollection = new ArrayList();
                p.InfoMedisinskDiagnoseCollection.Add(target);
            }
            else
            {
                throw new InvalidTargetException(parent.GetType(),
                    typeof(IInfoMedisinskDiagnoseParent),
                    typeof(IInfoMedisinskDiagnoseCollectionParent)
                    );
            }
            PushTarget(target);
        }
        #endregion

        #region MedisinskDiagnose
        /// <summary>
        /// Reads the diagnosis held by the TidsperiodeDiagnose on top of the stack, for use after
        /// TargetNextTidsperiodeDiagnose or AddTidsperiodeDiagnoseTarget. The diagnosis element
        /// must exist, since it is read without a check.
        /// </summary>
        public void GetMedisinskDiagnose(out bool? hovedDiagnose,
            out string diagnoseKode,
            out string diagnoseKodeverk,
            out string diagnoseBeskrivelse
            )
        {
            hovedDiagnose = null;
            TidsperiodeDiagnose tiparent = GetTarget<TidsperiodeDiagnose>();
            MedisinskDiagnose target = tiparent.__MedisinskDiagnose;

            diagnoseBeskrivelse = target.__DiagnoseBeskrivelse;
            diagnoseKode = GetCVValue(target.__Diagnosekode);
            diagnoseKodeverk = GetCVKodeverk(target.__Diagnosekode);
            // HovedDiagnose stays null unless marked present.
            if (target.__HoveddiagnoseSpecified)
                hovedDiagnose = target.__Hoveddiagnose;
        }

        /// <summary>
        /// Collection counterpart of GetMedisinskDiagnose: it advances the parent's diagnosis
        /// enumerator and reads the entry without pushing it, returning false with null outputs at
        /// the end.
        /// </summary>
        public bool GetNextMedisinskDiagnose(out bool? hovedDiagnose,
            out string diagnoseKode,
            out string diagnoseKodeverk,
            out string diagnoseBeskrivelse
            )
        {
            diagnoseBeskrivelse = diagnoseKode = null;
            hovedDiagnose = null;
            diagnoseKodeverk = null;
            
            IMedisinskDiagnoseCollectionParent parent =
                GetTarget<IMedisinskDiagnoseCollectionParent>();
            IEnumerator en = parent.MedisinskDiagnoseEnum;
            MedisinskDiagnose target = GetNext<MedisinskDiagnose>(parent.MedisinskDiagnoseCollection, ref en);
            
            if (target == null)
                return false;

            diagnoseBeskrivelse = target.__DiagnoseBeskrivelse;
            diagnoseKode = GetCVValue(target.__Diagnosekode);
            diagnoseKodeverk = GetCVKodeverk(target.__Diagnosekode);
            if (target.__HoveddiagnoseSpecified)
                hovedDiagnose = target.__Hoveddiagnose;
            return true;
        }

        /// <summary>
        /// Builds a diagnosis and places it either on a TidsperiodeDiagnose found on the stack or
        /// in the collection of the current collection parent. The period takes precedence, and
        /// nothing is pushed.
        /// </summary>
        public void AddMedisinskDiagnose(bool? hovedDiagnose,
            string diagnoseKode,
            string diagnoseKodeverk,
            string diagnoseBeskrivelse
            )
        {
            MedisinskDiagnose target = new MedisinskDiagnose();
            if (hovedDiagnose != null)
            {
                target.__Hoveddiagnose = hovedDiagnose.Value;
                target.__HoveddiagnoseSpecified = true;
            }
            // Code and code list both come from the caller, so any code list can be used for the
            // diagnosis.
            target.__Diagnosekode = GetCV(diagnoseKodeverk, diagnoseKode);
            target.__DiagnoseBeskrivelse = diagnoseBeskrivelse;

            // target is either a TidsperiodeDiagnose or an element in MedisinskDiagnoseCollection
            TidsperiodeDiagnose tidsperiodeDiagnose = this.GetNonMandatoryTarget<TidsperiodeDiagnose>();
            // Example: right after AddTidsperiodeDiagnoseTarget the period is found and its single
            // diagnosis is set or replaced; when no period is found, the collection parent is
            // fetched with GetTarget and the diagnosis is appended.
            if (tidsperiodeDiagnose != null)
            {
                tidsperiodeDiagnose.__MedisinskDiagnose = target;
            }
            else
            {
                IMedisinskDiagnoseCollectionParent parent =
                GetTarget<IMedisinskDiagnoseCollectionParent>();

                // The MedisinskDiagnoseCollection is created on first use.
                if (parent.MedisinskDiagnoseCollection == null)
                    parent.MedisinskDiagnoseCollection = new MedisinskDiagnoseCollection();
                parent.MedisinskDiagnoseCollection.Add(target);
            }
        }
        #endregion

        #region MedisinskfagligeOpplysninger
        /// <summary>
        /// Pushes the existing MedisinskfagligeOpplysninger of the current parent and returns
        /// PushTarget's result for it.
        /// </summary>
        public bool TargetMedisinskfagligeOpplysninger()
        {
            IMedisinskfagligeOpplysningerParent parent =
                GetTarget<IMedisinskfagligeOpplysningerParent>();
            MedisinskfagligeOpplysninger target = parent.MedisinskfagligeOpplysninger;
            return PushTarget(target);
        }
        #endregion

        #region RegistrertBlodtype
        /// <summary>
        /// Reads the blood type under the current MedisinskfagligeOpplysninger; the
        /// RegistrertBlodtype element must exist, as it is dereferenced without a check.
        /// </summary>
        public void GetRegistrertBlodtype(out string blodtype,
            out string rhesusgruppe,
            out string merknad
            )
        {
            MedisinskfagligeOpplysninger mtarget = GetTarget<MedisinskfagligeOpplysninger>();
            RegistrertBlodtype target = mtarget.__RegistrertBlodtype;
            blodtype = GetCSValue(target.__Blodtype);
            rhesusgruppe = GetCSValue(target.__Rhesusgruppe);
            merknad = target.__Merknad;
        }

        /// <summary>
        /// Replaces the blood type on the current MedisinskfagligeOpplysninger, coding blood type
        /// against 9160 and rhesus group against 9161. Nothing is pushed.
        /// </summary>
        public void AddRegistrertBlodtype(string blodtype,
            string rhesusgruppe,
            string merknad
            )
        {
            MedisinskfagligeOpplysninger mtarget = GetTarget<MedisinskfagligeOpplysninger>();
            RegistrertBlodtype target = new RegistrertBlodtype();
            target.__Blodtype = GetCS(MessageCode.KithCode.code_9160_Blodtype, blodtype);
            target.__Rhesusgruppe = GetCS(MessageCode.KithCode.code_9161_Rhesusgruppe, rhesusgruppe);
            target.__Merknad = merknad;

            mtarget.__RegistrertBlodtype = target;
        }
        #endregion

        #region InfoTidligereSykdommer
        /// <summary>
        /// Steps out of a previous InfoTidligereSykdommer and advances through the list of the
        /// current MedisinskfagligeOpplysninger.
        /// </summary>
        public bool TargetNextInfoTidligereSykdommer()
        {
            StepOutIfCurrentTargetTypeOf<InfoTidligereSykdommer>();
            MedisinskfagligeOpplysninger mtarget = GetTarget<MedisinskfagligeOpplysninger>();
            IEnumerator en = mtarget.InfoTidligereSykdommerEnum;
            // Unlike the interface-based walks, the enumerator is first passed through
            // CollectionHelper.GetEnumerator together with the collection before TargetNext uses
            // it.
            CollectionHelper.GetEnumerator(mtarget.__InfoTidligereSykdommerCollection, ref en);
            return this.TargetNext(mtarget.__InfoTidligereSykdommerCollection, ref en);
        }

        /// <summary>
        /// Appends and pushes a new InfoTidligereSykdommer so that AddTidligereSykdomFragment can
        /// fill it.
        /// </summary>
        public void AddInfoTidligereSykdommerTarget()
        {
            MedisinskfagligeOpplysninger mtarget = GetTarget<MedisinskfagligeOpplysninger>();
            // InitCollection takes the field by reference, and the Add that follows relies on it
            // leaving a collection in place.
            CollectionHelper.InitCollection<InfoTidligereSykdommerCollection>(ref mtarget.__InfoTidligereSykdommerCollection);
            InfoTidligereSykdommer target = new InfoTidligereSykdommer();

            mtarget.__InfoTidligereSykdommerCollection.Add(target);
            PushTarget(target);
        }
        #endregion

        #region TidligereSykdomFragment
        /// <summary>
        /// Reads the fragment of the current InfoTidligereSykdommer; the fragment must exist.
        /// </summary>
        public void GetTidligereSykdomFragment(out bool funksjonshemmingKroniskSykdom,
            out string tidligereSykdom,
            out string diagnoseKode,
            out string diagnoseKodeverk
            )
        {
            InfoTidligereSykdommer itarget = GetTarget<InfoTidligereSykdommer>();
            TidligereSykdomFragment target = itarget.__TidligereSykdomFragment;

            diagnoseKode = GetCVValue(target.__Diagnosekode);
            diagnoseKodeverk = GetCVKodeverk(target.__Diagnosekode);
            tidligereSykdom = target.__TidligereSykdom;
            funksjonshemmingKroniskSykdom = target.__FunksjonshemmingKroniskSykdom;
        }


        /// <summary>
        /// Replaces the fragment on the current InfoTidligereSykdommer. The chronic-illness flag is
        /// always marked present, and the diagnosis code list comes from the caller.
        /// </summary>
        public void AddTidligereSykdomFragment(bool funksjonshemmingKroniskSykdom,
            string tidligereSykdom,
            string diagnosekode,
            string diagnosekodeverk
            )
        {
            InfoTidligereSykdommer itarget = GetTarget<InfoTidligereSykdommer>();
            TidligereSykdomFragment target = new TidligereSykdomFragment();

            target.__Diagnosekode = GetCV(diagnosekodeverk, diagnosekode);
            target.__TidligereSykdom = tidligereSykdom;
            target.__FunksjonshemmingKroniskSykdom = funksjonshemmingKroniskSykdom;
            target.__FunksjonshemmingKroniskSykdomSpecified = true;

            itarget.__TidligereSykdomFragment = target;
        }
        #endregion

        #region JournalnotatBase

        /// <summary>
        /// Journal text methods forward unchanged to the journal-note helper, which received this
        /// handler's TargetStack when it was created.
        /// </summary>
        public void AddJournaltekst(string overskriftskodeverk, string overskriftskode, string notat, string merknad)
        {    EpjJournalnotatHandler.AddJournaltekst(overskriftskodeverk, overskriftskode, notat, merknad);}
        public void GetJournaltekst(out string overskriftskode, out string overskriftskodeKodeverk, out string notat, out string merknad)
        {EpjJournalnotatHandler.GetJournaltekst(out overskriftskode, out overskriftskodeKodeverk, out notat, out merknad);}
        public bool GetNextJournaltekst(out string overskriftskode, out string overskriftskodeKodeverk, out string notat, out string merknad)
        {return EpjJournalnotatHandler.GetNextJournaltekst(out overskriftskode, out overskriftskodeKodeverk, out notat, out merknad);}
       #endregion

        #region BasisKomponentBase

        /// <summary>
        /// Meta information goes through EpjMessageHandler, the separate helper instance, not
        /// through the medication helper.
        /// </summary>
        public void GetMetaInfo(out basiskomponenttype? basiskomponenttype, out string komponenttype,
                                out informasjonskategori? informasjonskategori, out string komponentId, out string referanseViktigTilleggsinfo)
        { EpjMessageHandler.GetMetaInfo(out basiskomponenttype, out komponenttype, out informasjonskategori, out komponentId, out referanseViktigTilleggsinfo); }

        /// <summary>
        /// Two overloads forward to the matching helper overloads, one with and one without a
        /// component id.
        /// </summary>
        public void AddMetaInfo(string komponentId, string referanseViktigTilleggsinfo)
        { EpjMessageHandler.AddMetaInfo(komponentId, referanseViktigTilleggsinfo); }

        public void AddMetaInfo(string referanseViktigTilleggsinfo)
        { EpjMessageHandler.AddMetaInfo(referanseViktigTilleggsinfo); }

        #endregion

        #region Cave
        /// <summary>
        /// Cave methods forward to the Cave helper; the Add...Target variants hand back the
        /// helper's string result unchanged.
        /// </summary>
        public void TargetCave()
        {EpjCaveHandler.TargetCave();}
        public void TargetSakshodeCave()
        { EpjCaveHandler.TargetSakshodeCave(); }

        public string AddSakshodeCaveTarget()
        { return EpjCaveHandler.AddSakshodeCaveTarget(); }

        public string AddAllerginotatTarget()
        { return EpjCaveHandler.AddAllerginotatTarget(); }

        public bool GetNextStikkordCave(out string caveStikkord)
        { return EpjCaveHandler.GetNextStikkordCave(out caveStikkord); }

        public void AddStikkordCave(string caveStikkord)
        { EpjCaveHandler.AddStikkordCave(caveStikkord); }

        public bool TargetNextAllerginotat()
        { return EpjCaveHandler.TargetNextAllerginotat(); }

        /// <summary>
        /// Ten outputs are filled by the helper in the same order as declared here.
        /// </summary>
        public void GetAllergi(out bool hensynVedForskrivning,
            out bool hensynMatDrikke,
            out bool kontaktallergi,
            out bool pollenInnsektstikk,
            out string allergiskMot,
            out string virkestoffLegemiddel,
            out string virkestoffLegemiddelKodeverk,
            out string kodeAnnetStoff,
            out string kodeAnnetStoffKodeverk,
            out string anafylaktiskeReaksjoner)

        { EpjCaveHandler.GetAllergi(out hensynVedForskrivning, out hensynMatDrikke, out kontaktallergi, out pollenInnsektstikk, out allergiskMot,
            out virkestoffLegemiddel, out virkestoffLegemiddelKodeverk, out kodeAnnetStoff,
            out kodeAnnetStoffKodeverk, out anafylaktiskeReaksjoner); }

        /// <summary>
        /// virkestoffLegemiddelDN is accepted here but has no matching output in GetAllergi.
        /// </summary>
        public void AddAllergi(bool hensynVedForskrivning,
             bool hensynMatDrikke,
             bool kontaktallergi,
             bool pollenInnsektstikk,
             string allergiskMot,
             string virkestoffLegemiddelKode,
             string virkestoffLegemiddelKodeverk,
             string virkestoffLegemiddelDN,
             string kodeAnnetStoff,
             string kodeAnnetStoffKodeverk,
             string anafylaktiskeReaksjoner)
        {
            EpjCaveHandler.AddAllergi(hensynVedForskrivning, hensynMatDrikke, kontaktallergi, pollenInnsektstikk, allergiskMot,
            virkestoffLegemiddelKode, virkestoffLegemiddelKodeverk, virkestoffLegemiddelDN, kodeAnnetStoff,
            kodeAnnetStoffKodeverk, anafylaktiskeReaksjoner);}

        #endregion

        #region Notater
        /// <summary>
        /// Note methods forward to the same journal-note helper used for journal text.
        /// </summary>
        public void TargetNotater()
        {EpjJournalnotatHandler.TargetNotater(); }

        public string AddNotaterTarget()
        {return EpjJournalnotatHandler.AddNotaterTarget(); }

        public bool TargetNextGenereltJournalnotat()
        {return EpjJournalnotatHandler.TargetNextGenereltJournalnotat(); }

        public string AddGenereltJournalnotatTarget()
        {return EpjJournalnotatHandler.AddGenereltJournalnotatTarget(); }
        #endregion

        /// <summary>
        /// Steps out of a current MedisinskfagligeOpplysninger and pushes the single one held by
        /// the OverforingMedisinskeOpplysninger below it. No enumerator is involved, so each call
        /// reaches the same child object again.
        /// </summary>
        public bool TargetNextMedisinskfagligeOpplysninger()
        {
            StepOutIfCurrentTargetTypeOf<MedisinskfagligeOpplysninger>();
            OverforingMedisinskeOpplysninger target = GetTarget<OverforingMedisinskeOpplysninger>();
            MedisinskfagligeOpplysninger mtarget = target.__MedisinskfagligeOpplysninger;
            return PushTarget(mtarget);
        }

        #region InfoAndreViktigeOpplysninger
        /// <summary>
        /// Creates a new InfoAndreViktigeOpplysninger, replacing any existing one, and pushes it.
        /// </summary>
        public void AddInfoAndreViktigeOpplysningerTarget()
        {
            IInfoAndreViktigeOpplysningerParent parent =
                GetTarget<IInfoAndreViktigeOpplysningerParent>();
            InfoAndreViktigeOpplysninger target = new InfoAndreViktigeOpplysninger();
            parent.InfoAndreViktigeOpplysninger = target;
            PushTarget(target);
        }

        /// <summary>
        /// Pushes the existing InfoAndreViktigeOpplysninger and returns PushTarget's result for it.
        /// </summary>
        public bool TargetInfoAndreViktigeOpplysninger()
        {
            IInfoAndreViktigeOpplysningerParent parent =
                GetTarget<IInfoAndreViktigeOpplysningerParent>();
            InfoAndreViktigeOpplysninger target = parent.InfoAndreViktigeOpplysninger;
            return PushTarget(target);
        }
        #endregion

        #region Sykepleierdokumentasjon
        /// <summary>
        /// Pushes the existing Sykepleierdokumentasjon; InfoFraSykepleier, IverksatteTiltak,
        /// InfoMaalForventetRes and AnbefaltVidereTiltak methods need it on top of the stack.
        /// </summary>
        public bool TargetSykepleierdokumentasjon()
        {
            ISykepleierdokumentasjonParent parent =
                GetTarget<ISykepleierdokumentasjonParent>();
            Sykepleierdokumentasjon target = parent.Sykepleierdokumentasjon;
            return PushTarget(target);
        }

        /// <summary>
        /// Creates, assigns and pushes a fresh Sykepleierdokumentasjon, discarding any earlier one
        /// on the parent.
        /// </summary>
        public void AddSykepleierdokumentasjonTarget()
        {
            ISykepleierdokumentasjonParent parent =
                GetTarget<ISykepleierdokumentasjonParent>();
            Sykepleierdokumentasjon target = new Sykepleierdokumentasjon();
            parent.Sykepleierdokumentasjon = target;
            PushTarget(target);
        }

        #region InfoFraSykepleier
        /// <summary>
        /// Replaces InfoFraSykepleier on the current Sykepleierdokumentasjon and pushes it, which
        /// AddOpplysningerRelevantOppfolging needs.
        /// </summary>
        public void AddInfoFraSykepleierTarget()
        {
            Sykepleierdokumentasjon mtarget = GetTarget<Sykepleierdokumentasjon>();
            InfoFraSykepleier target = new InfoFraSykepleier();
            mtarget.__InfoFraSykepleier = target;
            PushTarget(target);
        }
        /// <summary>
        /// Pushes the existing InfoFraSykepleier and returns PushTarget's result for it.
        /// </summary>
        public bool TargetInfoFraSykepleier()
        {
            Sykepleierdokumentasjon mtarget = GetTarget<Sykepleierdokumentasjon>();
            InfoFraSykepleier target = mtarget.__InfoFraSykepleier;
            return PushTarget(target);
        }
        #endregion

        #region InfoAvtaleOmLegemiddeladm
        /// <summary>
        /// Replaces and pushes InfoAvtaleOmLegemiddeladm so AddAvtaleOmAdmLegemidlerTarget can find
        /// it as the current target.
        /// </summary>
        public void AddInfoAvtaleOmLegemiddeladmTarget()
        {
            Sykepleierdokumentasjon mtarget = GetTarget<Sykepleierdokumentasjon>();
            InfoAvtaleOmLegemiddeladm target = new InfoAvtaleOmLegemiddeladm();
            mtarget.__InfoAvtaleOmLegemiddeladm = target;
            PushTarget(target);
        }

        /// <summary>
        /// Reads the follow-up details from the current InfoFraSykepleier and returns false when
        /// they are absent; nullable flags stay null unless marked present.
        /// </summary>
        public bool GetOpplysningerRelevantOppfolging(out bool? bandasjemateriellEngangsutstyr,
            out bool? hjelpLegemiddeladm,
            out string endringFunksjonsnivaa,
            out string merknadTilBandasjemateriell,
            out string merknadTilLegemiddeladministrering
            )
        {
            endringFunksjonsnivaa = null;
            hjelpLegemiddeladm = null;
            bandasjemateriellEngangsutstyr = null;
            merknadTilBandasjemateriell = null;
            merknadTilLegemiddeladministrering = null;

            InfoFraSykepleier parent = this.GetTarget<InfoFraSykepleier>();
            if (parent.__OpplysningerRelevantOppfolging != null)
            {
                endringFunksjonsnivaa = parent.__OpplysningerRelevantOppfolging.__EndringFunksjonsnivaa;
                if (parent.__OpplysningerRelevantOppfolging.__HjelpLegemiddeladmSpecified)
                    hjelpLegemiddeladm = parent.__OpplysningerRelevantOppfolging.__HjelpLegemiddeladm;
                if (parent.__OpplysningerRelevantOppfolging.__BandasjemateriellEngangsutstyrSpecified)
                    bandasjemateriellEngangsutstyr = parent.__OpplysningerRelevantOppfolging.__BandasjemateriellEngangsutstyr;
                merknadTilBandasjemateriell = parent.__OpplysningerRelevantOppfolging.__MerknadTilBandasjemateriell;
                merknadTilLegemiddeladministrering = parent.__OpplysningerRelevantOppfolging.__MerknadTilLegemiddeladministrering;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds the follow-up details and attaches them to the current InfoFraSykepleier,
        /// replacing earlier ones; the element is not pushed. The parent is looked up only after
        /// the element is filled.
        /// </summary>
        public void AddOpplysningerRelevantOppfolging(bool? bandasjemateriellEngangsutstyr,
            bool? hjelpLegemiddeladm,
            string endringFunksjonsnivaa,
            string merknadTilBandasjemateriell,
            string merknadTilLegemiddeladministrering
            )
        {
            OpplysningerRelevantOppfolging target = new OpplysningerRelevantOppfolging();
            // Each nullable flag is written and marked present only when a value is given.
            if (bandasjemateriellEngangsutstyr != null)
            {
                target.__BandasjemateriellEngangsutstyr = bandasjemateriellEngangsutstyr.Value;
                target.__BandasjemateriellEngangsutstyrSpecified = true;
            }

            if (hjelpLegemiddeladm != null)
            {
                target.__HjelpLegemiddeladm = hjelpLegemiddeladm.Value;
                target.__HjelpLegemiddeladmSpecified = true;
            }
            target.__EndringFunksjonsnivaa = endringFunksjonsnivaa;
            target.__MerknadTilBandasjemateriell = merknadTilBandasjemateriell;
            target.__MerknadTilLegemiddeladministrering = merknadTilLegemiddeladministrering;

            InfoFraSykepleier mtarget = GetTarget<InfoFraSykepleier>();
            mtarget.__OpplysningerRelevantOppfolging = target;

        }
        #endregion

        #region EPJLegemiddel
        /// <summary>
        /// Medication administration methods forward to EpjLegemiddelHandler, the helper that
        /// received this handler's TargetStack on creation.
        /// </summary>
        public bool TargetLegemidlerAdministrertVedOverforing()
        {
            return EpjLegemiddelHandler.TargetLegemidlerAdministrertVedOverforing();
        }

        public bool TargetNextLegemidlerAdministrertVedOverforing()
        {
            return EpjLegemiddelHandler.TargetNextLegemidlerAdministrertVedOverforing();
        }

        public void GetLegemidlerAdministrertVedOverforing(out bool hasAdmAvHelsepersonell, out bool hasEgenadministrering)
        {
            EpjLegemiddelHandler.GetLegemidlerAdministrertVedOverforing(out hasAdmAvHelsepersonell, out hasEgenadministrering);
        }

        public bool TargetNextAdmAvHelsepersonell()
        {
            return EpjLegemiddelHandler.TargetNextAdmAvHelsepersonell();
        }

        public string AddLegemidlerAdministrertVedOverforingTarget()
        {
            return EpjLegemiddelHandler.AddLegemidlerAdministrertVedOverforingTarget();
        }

        /// <summary>
        /// Start is a plain date and end a nullable one, both here and in
        /// AddAdmAvHelsepersonellTarget.
        /// </summary>
        public void GetAdmAvHelsepersonell(out string admEnkeltdoseValue, out string admEnkeltdoseUnit, out DateTime admStart, out DateTime? admSlutt, out string admStatus)
        {
            EpjLegemiddelHandler.GetAdmAvHelsepersonell(out admEnkeltdoseValue,  out admEnkeltdoseUnit, out admStart, out admSlutt, out admStatus);
        }

        public void AddAdmAvHelsepersonellTarget(string admEnkeltdoseValue, string admEnkeltdoseUnit, DateTime admStart, DateTime? admSlutt, string admStatus)
        {
            EpjLegemiddelHandler.AddAdmAvHelsepersonellTarget(admEnkeltdoseValue,  admEnkeltdoseUnit, admStart, admSlutt, admStatus);  
        }

        public bool GetAdministrertLegemiddel(out string kvantum)
        {
            return EpjLegemiddelHandler.GetAdministrertLegemiddel(out kvantum);
        }

        public void AddAdministrertLegemiddel(string kvantum)
        {
            EpjLegemiddelHandler.AddAdministrertLegemiddel(kvantum);
        }

        public bool TargetNextEgenadministrering()
        {
            return EpjLegemiddelHandler.TargetNextEgenadministrering();
        }

        public void GetEgenadministrering(out string admEnkeltdoseValue, out string admEnkeltdoseUnit, out DateTime admStart, out DateTime? admSlutt)
        {
            EpjLegemiddelHandler.GetEgenadministrering(out admEnkeltdoseValue, out admEnkeltdoseUnit, out admStart, out admSlutt);
        }

        public void AddEgenadministreringTarget(string admEnkeltdoseValue, string admEnkeltdoseUnit, DateTime admStart, DateTime? admSlutt)
        {
            EpjLegemiddelHandler.AddEgenadministreringTarget(admEnkeltdoseValue, admEnkeltdoseUnit, admStart, admSlutt);
        }

        public bool GetNextUtlevertLegemiddel(out string AntEnkeltdoser)
        {
            return EpjLegemiddelHandler.GetNextUtlevertLegemiddel(out AntEnkeltdoser);
        }

        public void AddNextUtlevertLegemiddel(string AntEnkeltdoser)
        {
            EpjLegemiddelHandler.AddNextUtlevertLegemiddel(AntEnkeltdoser);
        }
        #endregion
        #endregion InfoAvtaleOmLegemiddeladm

        /// <summary>
        /// Pushes the InfoAvtaleOmLegemiddeladm of the current parent, found through the parent
        /// interface rather than the Sykepleierdokumentasjon type used by
        /// AddInfoAvtaleOmLegemiddeladmTarget.
        /// </summary>
        public bool TargetInfoAvtaleOmLegemiddeladm()
        {
            IInfoAvtaleOmLegemiddeladmParent parent = GetTarget<IInfoAvtaleOmLegemiddeladmParent>();
            InfoAvtaleOmLegemiddeladm target = parent.InfoAvtaleOmLegemiddeladm;
            return PushTarget(target);
        }

        #region AvtaleOmAdmLegemidler
        /// <summary>
        /// Pushes the agreement without returning PushTarget's result, so this call does not tell
        /// the caller whether one was present.
        /// </summary>
        public void TargetAvtaleOmAdmLegemidler()
        {
            InfoAvtaleOmLegemiddeladm parent = GetTarget<InfoAvtaleOmLegemiddeladm>();
            AvtaleOmAdmLegemidler target = parent.__AvtaleOmAdmLegemidler;
            PushTarget(target);
        }

        /// <summary>
        /// Returns whether the current InfoAvtaleOmLegemiddeladm holds an agreement. Flags come
        /// back false when the element is absent or a flag is unmarked, and the remark stays null
        /// when absent.
        /// </summary>
        public bool GetAvtaleOmAdmLegemidler(out bool avtaleAdmLegemidler, out bool avtaleAdmMultidose, out string merknad)
        {
            avtaleAdmMultidose = avtaleAdmLegemidler = default(bool);
            merknad = null;
            InfoAvtaleOmLegemiddeladm parent = GetTarget<InfoAvtaleOmLegemiddeladm>();
            AvtaleOmAdmLegemidler target = parent.__AvtaleOmAdmLegemidler;
            if (target!=null)
            {
                if (target.__AvtaleAdmLegemidlerSpecified)
                    avtaleAdmLegemidler = target.__AvtaleAdmLegemidler;
                if (target.__AvtaleAdmMultidoseSpecified)
                    avtaleAdmMultidose = target.__AvtaleAdmMultidose;
                merknad = target.__Merknad;
            }
            return target != null;
        }

        /// <summary>
        /// Replaces the agreement on the current InfoAvtaleOmLegemiddeladm and pushes it so
        /// AdmInstrukser can be added under it. Both flags are always marked present.
        /// </summary>
        public void AddAvtaleOmAdmLegemidlerTarget(bool avtaleAdmLegemidler, bool avtaleAdmMultidose, string merknad)
        {
            AvtaleOmAdmLegemidler target = new AvtaleOmAdmLegemidler();
            target.__AvtaleAdmLegemidler = avtaleAdmLegemidler;
            target.__AvtaleAdmLegemidlerSpecified = true;
            target.__AvtaleAdmMultidose = avtaleAdmMultidose;
            target.__AvtaleAdmMultidoseSpecified = true;
            target.__Merknad = merknad;

            InfoAvtaleOmLegemiddeladm parent = GetTarget<InfoAvtaleOmLegemiddeladm>();
            parent.__AvtaleOmAdmLegemidler = target;
            PushTarget(target);
        }
        #endregion

        #region AdmInstrukser
        /// <summary>
        /// Pushes the AdmInstrukser of the current agreement and returns PushTarget's result for
        /// it.
        /// </summary>
        public bool TargetAdmInstrukser()
        {
            AvtaleOmAdmLegemidler parent = GetTarget<AvtaleOmAdmLegemidler>();
            AdmInstrukser target = parent.__AdmInstrukser;
            return PushTarget(target);
        }

        /// <summary>
        /// Tolerates a missing AdmInstrukser by leaving utleveringsform null; it reads through the
        /// agreement on top of the stack, not through the instructions element.
        /// </summary>
        public void GetAdmInstrukser(out string utleveringsform)
        {
            utleveringsform = null;
            AvtaleOmAdmLegemidler parent = GetTarget<AvtaleOmAdmLegemidler>();
            AdmInstrukser target = parent.__AdmInstrukser;
            if (target != null)
            {
                utleveringsform = GetCSValue(target.__Utleveringsform);
            }
        }

        /// <summary>
        /// Replaces and pushes the instructions, with dispensing form coded against 9135. The
        /// element is built before the agreement is looked up.
        /// </summary>
        public void AddAdmInstrukserTarget(string utleveringsform)
        {
            AdmInstrukser target = new AdmInstrukser();
            target.__Utleveringsform = GetCS(MessageCode.KithCode.code_9135_LegemiddelUtleveringsform, utleveringsform);
            AvtaleOmAdmLegemidler parent = GetTarget<AvtaleOmAdmLegemidler>();
            parent.__AdmInstrukser = target;
            PushTarget(target);
        }

        /// <summary>
        /// Reads the next special-measure code from the current AdmInstrukser. The result follows
        /// the decoded value rather than whether an entry was found, so GetCSValue returning null
        /// ends the loop.
        /// </summary>
        public bool GetNextSarskilteTiltak(out string sarskilTiltak)
        {
            AdmInstrukser parent = GetTarget<AdmInstrukser>();
            IEnumerator en = parent.SarskilteTiltakEnum;
            // The Kith CS type is named in full to pick it among the imported namespaces.
            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS cstarget =
                GetNext<Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS>(parent.__SarskilteTiltakCollection, ref en);
            sarskilTiltak = GetCSValue(cstarget);
            return sarskilTiltak != null;
        }

        /// <summary>
        /// Appends a special measure coded against 9136 to the current AdmInstrukser, creating the
        /// CSCollection on first use.
        /// </summary>
        public void AddNextSarskilteTiltak(string sarskilTiltak)
        {
            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS cstarget =
                GetCS(MessageCode.KithCode.code_9136_SarskilteTiltak, sarskilTiltak);
            AdmInstrukser parent = GetTarget<AdmInstrukser>();
            if (parent.__SarskilteTiltakCollection == null)
                parent.__SarskilteTiltakCollection = new CSCollection();
            parent.__SarskilteTiltakCollection.Add(cstarget);
        }
        #endregion

        #region InfoTiltaksbeskrivelser
        /// <summary>
        /// Pushes the single Tiltaksbeskrivelse of the current parent and returns PushTarget's
        /// result.
        /// </summary>
        public bool TargetTiltaksbeskrivelse()
        {
            ITiltaksbeskrivelseParent parent = GetTarget<ITiltaksbeskrivelseParent>();
            Tiltaksbeskrivelse target = parent.Tiltaksbeskrivelse;
            return PushTarget(target);
        }

        /// <summary>
        /// Step-out-then-advance walk over the Tiltaksbeskrivelse collection of the current parent.
        /// </summary>
        public bool TargetNextTiltaksbeskrivelse()
        {
            StepOutIfCurrentTargetTypeOf<Tiltaksbeskrivelse>();
            ITiltaksbeskrivelseCollectionParent parent =
                GetTarget<ITiltaksbeskrivelseCollectionParent>();
            IEnumerator en = parent.TiltaksbeskrivelseEnum;
            return TargetNext(parent.TiltaksbeskrivelseCollection, ref en);
        }

        /// <summary>
        /// Reads the Tiltaksbeskrivelse on top of the stack; the evaluation time is null unless
        /// marked present.
        /// </summary>
        public void GetTiltaksbeskrivelse(out string intervensjonTiltaksbeskrivelse,
                out string KategoriHelsepersonell, out DateTime? evalueringsTidspunkt, out string merknad)
        {
            evalueringsTidspunkt = null;

            Tiltaksbeskrivelse target = GetTarget<Tiltaksbeskrivelse>();
            merknad = target.__Merknad;
            if (target.__EvalueringTidspunktSpecified)
                evalueringsTidspunkt = target.__EvalueringTidspunkt;
            KategoriHelsepersonell = GetCSValue(target.__KategoriHelsepersonell);
            intervensjonTiltaksbeskrivelse = target.__IntervensjonTiltakBeskrivelse;
        }

        /// <summary>
        /// Builds a Tiltaksbeskrivelse and places it by the type of the current target: assigned to
        /// a single-child parent, appended to a collection parent, otherwise
        /// InvalidTargetException. It is pushed in both accepted cases so codes, executions and
        /// planning can be added to it.
        /// </summary>
        public void AddTiltaksbeskrivelseTarget(string intervensjonTiltaksbeskrivelse,
                string kategoriHelsepersonell, DateTime? evalueringsTidspunk, string merknad)
        {
            Tiltaksbeskrivelse target = new Tiltaksbeskrivelse();
            target.__IntervensjonTiltakBeskrivelse = intervensjonTiltaksbeskrivelse;
            // Staff category is coded against 9060.
            target.__KategoriHelsepersonell = GetCS(MessageCode.KithCode.code_9060_KategoriHelsepersonell, kategoriHelsepersonell);
            if (evalueringsTidspunk != null)
            {
                target.__EvalueringTidspunkt = evalueringsTidspunk.Value;
                target.__EvalueringTidspunktSpecified = true;
            }
            target.__Merknad = merknad;

            object parent = GetTarget();
            if (parent is ITiltaksbeskrivelseParent)
            {
                ITiltaksbeskrivelseParent p = (ITiltaksbeskrivelseParent)parent;
                p.Tiltaksbeskrivelse = target;
            }
            else if (parent is ITiltaksbeskrivelseCollectionParent)
            {
                ITiltaksbeskrivelseCollectionParent p = (ITiltaksbeskrivelseCollectionParent)parent;
                if (p.TiltaksbeskrivelseCollection == null)
                    p.TiltaksbeskrivelseCollection = new TiltaksbeskrivelseCollection();
                p.TiltaksbeskrivelseCollection.Add(target);
            }
            else
            {
                throw new InvalidTargetException(parent.GetType(),
                    typeof(ITiltaksbeskrivelseParent),
                    typeof(ITiltaksbeskrivelseCollectionParent)
                    );
            }
            PushTarget(target);
        }

        /// <summary>
        /// Reads the next action code from the current Tiltaksbeskrivelse. Unlike
        /// GetNextSarskilteTiltak, the result reflects whether an entry was found, so an entry
        /// whose value decodes to null still returns true.
        /// </summary>
        public bool GetNextIntervensjonTiltakKode(out string intervensjonTiltakKode)
        {
            Tiltaksbeskrivelse parent = GetTarget<Tiltaksbeskrivelse>();
            IEnumerator en = parent.IntervensjonTiltakKodeEnum;
            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV cstarget =
                GetNext<Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV>(parent.__IntervensjonTiltakKodeCollection, ref en);
            intervensjonTiltakKode = GetCVValue(cstarget);
            return cstarget != null;
        }

        /// <summary>
        /// Appends an action code coded against 9132, creating the CVCollection on first use.
        /// </summary>
        public void AddIntervensjonTiltakKode(string intervensjonTiltakKode)
        {
            CV cvtarget = GetCV(MessageCode.KithCode.code_9132_OppgaverVedLegemiddeladministrering, intervensjonTiltakKode);
            Tiltaksbeskrivelse parent = GetTarget<Tiltaksbeskrivelse>();
            if (parent.__IntervensjonTiltakKodeCollection == null)
                parent.__IntervensjonTiltakKodeCollection = new CVCollection();
            parent.__IntervensjonTiltakKodeCollection.Add(cvtarget);
        }

        /// <summary>
        /// Reads the next execution entry of the current Tiltaksbeskrivelse; outputs stay null when
        /// the entry is absent or a field is unmarked.
        /// </summary>
        public bool GetNextGjennomforingAvTiltak(out DateTime? utforingsTidspunkt, out bool? tiltakKanTermineres, out string merknad)
        {
            tiltakKanTermineres = null;
            utforingsTidspunkt = null;
            merknad = null;

            Tiltaksbeskrivelse parent = GetTarget<Tiltaksbeskrivelse>();
            IEnumerator en = parent.GjennomforingAvTiltakEnum;
            GjennomforingAvTiltak target = GetNext<GjennomforingAvTiltak>(parent.__GjennomforingAvTiltakCollection, ref en);
            if (target != null)
            {
                if (target.__UtfortTidspunktSpecified)
                    utforingsTidspunkt = target.__UtfortTidspunkt;
                if (target.__TiltakKanTermineresSpecified)
                    tiltakKanTermineres = target.__TiltakKanTermineres;
                merknad = target.__Merknad;
            }
            return target != null;
        }

        /// <summary>
        /// Appends an execution entry to the current Tiltaksbeskrivelse without pushing it; time
        /// and termination flag are written only when given.
        /// </summary>
        public void AddGjennomforingAvTiltak(DateTime? utfortTidspunkt, bool? tiltakKanTermineres, string merknad)
        {
            GjennomforingAvTiltak target = new GjennomforingAvTiltak();
            if (utfortTidspunkt != null)
            {
                target.__UtfortTidspunkt = utfortTidspunkt.Value;
                target.__UtfortTidspunktSpecified = true;
            }

            if (tiltakKanTermineres != null)
            {
                target.__TiltakKanTermineres = tiltakKanTermineres.Value;
                target.__TiltakKanTermineresSpecified = true;
            }
            target.__Merknad = merknad;

            Tiltaksbeskrivelse parent = GetTarget<Tiltaksbeskrivelse>();
            if (parent.__GjennomforingAvTiltakCollection == null)
                parent.__GjennomforingAvTiltakCollection = new GjennomforingAvTiltakCollection();
            parent.__GjennomforingAvTiltakCollection.Add(target);
        }

        /// <summary>
        /// Pushes the planned execution of the current Tiltaksbeskrivelse and returns PushTarget's
        /// result.
        /// </summary>
        public bool TargetPlanlagtGjennomforingTiltak()
        {
            Tiltaksbeskrivelse parent = GetTarget<Tiltaksbeskrivelse>();
            return PushTarget(parent.__PlanlagtGjennomforingTiltak);
        }

        /// <summary>
        /// Reads the plan on top of the stack and returns true on every path, so the result does
        /// not signal absence.
        /// </summary>
        public bool GetPlanlagtGjennomforingTiltak(out DateTime? planlagtStart, out DateTime? planlagtSlutt,
            out string gjentakelsesIntervall, out string gjentakelsesIntervallEnhet, out bool? etterBehov)
        {
            planlagtSlutt = planlagtStart = null;
            PlanlagtGjennomforingTiltak target = GetTarget<PlanlagtGjennomforingTiltak>();
            PQ pq = target.__GjentagelseIntervall;
            etterBehov = target.__EtterBehov;
            // GetPQValue returns the interval amount and puts its unit in the second output.
            gjentakelsesIntervall = GetPQValue(pq, out gjentakelsesIntervallEnhet);
            if (target.__PlanlagtSluttSpecified)
                planlagtSlutt = target.__PlanlagtSlutt;
            if (target.__PlanlagtStartSpecified)
                planlagtStart = target.__PlanlagtStart;

            return true;
        }

        /// <summary>
        /// Replaces the plan on the current Tiltaksbeskrivelse and pushes it so weekdays can be
        /// added with AddNextFasteUkedager.
        /// </summary>
        public void AddPlanlagtGjennomforingTiltakTarget(DateTime? planlagtStart, DateTime? planlagtSlutt,
            string gjentakelsesIntervall, string gjentakelsesIntervallEnhet, bool? etterBehov)
        {
            PlanlagtGjennomforingTiltak target = new PlanlagtGjennomforingTiltak();
            if (planlagtStart != null)
            {
                target.__PlanlagtStart = planlagtStart.Value;
                target.__PlanlagtStartSpecified = true;
            }
            if (planlagtSlutt != null)
            {
                target.__PlanlagtSlutt = planlagtSlutt.Value;
                target.__PlanlagtSluttSpecified = true;
            }

            // The interval is stored only when both amount and unit are given, with the unit coded
            // against 9081; for example amount "2" with a null unit leaves the interval unset.
            if (gjentakelsesIntervall != null && gjentakelsesIntervallEnhet != null)
            {
                target.__GjentagelseIntervall = GetPQ(gjentakelsesIntervall, MessageCode.KithCode.code_9081_Tidsenhet, gjentakelsesIntervallEnhet);
            }

            if (etterBehov != null)
            {
                target.__EtterBehov = etterBehov.Value;
                target.__EtterBehovSpecified = true;
            }

            Tiltaksbeskrivelse parent = GetTarget<Tiltaksbeskrivelse>();
            parent.__PlanlagtGjennomforingTiltak = target;

            PushTarget(target);
        }

        /// <summary>
        /// Reads the next fixed weekday from the current plan, returning false and a null day at
        /// the end.
        /// </summary>
        public bool GetNextFasteUkedager(out string ukedag)
        {
            ukedag = null;
            PlanlagtGjennomforingTiltak target = GetTarget<PlanlagtGjennomforingTiltak>();
            IEnumerator en = target.FasteUkedagerEnum;
            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS cstarget =
                GetNext<Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS>(target.FasteUkedagerCollection, ref en);
            if (cstarget == null)
                return false;
            ukedag = GetCSValue(cstarget);
            return true;
        }

        /// <summary>
        /// Appends a weekday coded against 9082 to the current plan, creating the CSCollection on
        /// first use.
        /// </summary>
        public void AddNextFasteUkedager(string ukedag)
        {
            PlanlagtGjennomforingTiltak target = GetTarget<PlanlagtGjennomforingTiltak>();
            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS cstarget =
                GetCS(MessageCode.KithCode.code_9082_Ukedag, ukedag);
            if (target.FasteUkedagerCollection == null)
                target.FasteUkedagerCollection = new CSCollection();
            target.FasteUkedagerCollection.Add(cstarget);
        }
        #endregion

        #region InfoVurderinger
        /// <summary>
        /// Appends a new InfoVurderinger to the current collection parent and pushes it so
        /// AddInnholdVurderingTarget can fill it.
        /// </summary>
        public void AddInfoVurderingerTarget()
        {
            IInfoVurderingerCollectionParent parent =
                GetTarget<IInfoVurderingerCollectionParent>();
            InfoVurderinger target = new InfoVurderinger();
            if (parent.InfoVurderingerCollection == null)
                parent.InfoVurderingerCollection = new InfoVurderingerCollection();

            parent.InfoVurderingerCollection.Add(target);
            PushTarget(target);
        }

        /// <summary>
        /// Step-out-then-advance walk over the InfoVurderinger collection.
        /// </summary>
        public bool TargetNextInfoVurderinger()
        {
            StepOutIfCurrentTargetTypeOf<InfoVurderinger>();
            IInfoVurderingerCollectionParent parent =
                GetTarget<IInfoVurderingerCollectionParent>();
            IEnumerator en = parent.InfoVurderingerEnum;
            return TargetNext(parent.InfoVurderingerCollection, ref en);
        }

        /// <summary>
        /// Pushes the content of the current InfoVurderinger without returning PushTarget's result.
        /// </summary>
        public void TargetInnholdVurdering()
        {
            InfoVurderinger target = GetTarget<InfoVurderinger>();
            PushTarget(target.__InnholdVurdering);
        }

        /// <summary>
        /// Reads the content on top of the stack; dates are null unless marked present, and the
        /// category is the decoded code value.
        /// </summary>
        public void GetInnholdVurdering(out string vurderingGjelder,
            out DateTime? fraDato,
            out DateTime? tilDato,
            out string kategoriHelsepersonell
            )
        {
            tilDato = fraDato = null;

            InnholdVurdering target = GetTarget<InnholdVurdering>();
            vurderingGjelder = target.__VurderingenGjelder;
            if (target.__FraDatoSpecified)
                fraDato = target.__FraDato;
            if (target.__TilDatoSpecified)
                tilDato = target.__TilDato;
            kategoriHelsepersonell = GetCSValue(target.__KategoriHelsepersonell);
        }

        /// <summary>
        /// Replaces the content on the current InfoVurderinger and pushes it so keywords and single
        /// assessments can be added under it; the category is coded against 9060.
        /// </summary>
        public void AddInnholdVurderingTarget(string vurderingGjelder,
            DateTime? fraDato,
            DateTime? tilDato,
            string kategoriHelsepersonell
            )
        {
            InfoVurderinger ivtarget = GetTarget<InfoVurderinger>();
            InnholdVurdering target = new InnholdVurdering();
            target.__VurderingenGjelder = vurderingGjelder;
            if (fraDato != null)
            {
                target.__FraDato = fraDato.Value;
                target.__FraDatoSpecified = true;
            }

            if (tilDato != null)
            {
                target.__TilDato = tilDato.Value;
                target.__TilDatoSpecified = true;
            }
            target.__KategoriHelsepersonell = GetCS(MessageCode.KithCode.code_9060_KategoriHelsepersonell, kategoriHelsepersonell);

            ivtarget.__InnholdVurdering = target;
            PushTarget(target);
        }

        /// <summary>
        /// Reads the next keyword from the current target that implements the keyword collection
        /// interface; the result is false once GetNext yields null.
        /// </summary>
        public bool GetNextStikkord(out string stikkord)
        {
            IStikkordCollectionParent parent =
                GetTarget<IStikkordCollectionParent>();
            IEnumerator en = parent.StikkordEnum;
            stikkord = GetNext<string>(parent.StikkordCollection, ref en);
            return stikkord != null;
        }

        /// <summary>
        /// Appends a plain keyword string, creating the StikkordCollection on first use; nothing is
        /// pushed.
        /// </summary>
        public void AddStikkord(string stikkord)
        {
            IStikkordCollectionParent parent =
                GetTarget<IStikkordCollectionParent>();
            if (parent.StikkordCollection == null)
                parent.StikkordCollection = new StikkordCollection();
            parent.StikkordCollection.Add(stikkord);
        }

        /// <summary>
        /// Reads the next single assessment of the current InnholdVurdering; both coded fields come
        /// back as value and code-list pairs.
        /// </summary>
        public bool GetNextEnkeltvurdering(out string funksjonsomrade,
            out string funksjonsomradeKodeverk,
            out string kodetVurdering,
            out string kodetVurderingKodeverk,
            out string vurderingTekst
            )
        {
            funksjonsomrade = funksjonsomradeKodeverk = kodetVurdering = kodetVurderingKodeverk = vurderingTekst = null;

            InnholdVurdering parent = GetTarget<InnholdVurdering>();
            IEnumerator en = parent.EnkeltvurderingEnum;
            Enkeltvurdering target = GetNext<Enkeltvurdering>(parent.__EnkeltvurderingCollection, ref en);
            if (target != null)
            {
                funksjonsomrade = GetCVValue(target.__Funksjonsområde);
                funksjonsomradeKodeverk = GetCVKodeverk(target.__Funksjonsområde);
                kodetVurdering = GetCVValue(target.__KodetVurdering);
                kodetVurderingKodeverk = GetCVKodeverk(target.__KodetVurdering);
                vurderingTekst = target.__VurderingTekst;
            }
            return target != null;
        }

        /// <summary>
        /// Appends a single assessment to the current InnholdVurdering, with the code lists of both
        /// codes taken from the caller.
        /// </summary>
        public void AddEnkeltvurdering(string funksjonsomrade,
            string funksjonsomradeKodeverk,
            string kodetVurdering,
            string kodetVurderingKodeverk,
            string vurderingTekst
            )
        {
            Enkeltvurdering target = new Enkeltvurdering();
            target.__Funksjonsområde = GetCV(funksjonsomradeKodeverk, funksjonsomrade);
            target.__KodetVurdering = GetCV(kodetVurderingKodeverk, kodetVurdering);
            target.__VurderingTekst = vurderingTekst;

            InnholdVurdering parent = GetTarget<InnholdVurdering>();
            if (parent.__EnkeltvurderingCollection == null)
                parent.__EnkeltvurderingCollection = new EnkeltvurderingCollection();

            parent.__EnkeltvurderingCollection.Add(target);
        }
        #endregion

        #region InfoIverksatteTiltak
        /// <summary>
        /// This steps out of a current entry, then reads the next IverksatteTiltak from the current
        /// Sykepleierdokumentasjon and pushes it.
        /// </summary>
        public bool TargetNextIverksatteTiltak()
        {
            // The v1.6 XML class is named in full so this type is the one chosen among the
            // imported namespaces.
            StepOutIfCurrentTargetTypeOf<Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses.IverksatteTiltak>();
            Sykepleierdokumentasjon parent = GetTarget<Sykepleierdokumentasjon>();
            IEnumerator en = parent.IverksatteTiltakEnum;
            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses.IverksatteTiltak target =
                GetNext<Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses.IverksatteTiltak>(parent.__IverksatteTiltakCollection, ref en);
            // At the end of the collection GetNext gives a null target, and the result of pushing
            // it is what the caller receives.
            return PushTarget(target);
        }

        /// <summary>
        /// Appends and pushes a new IverksatteTiltak on the current Sykepleierdokumentasjon,
        /// creating the collection on first use.
        /// </summary>
        public void AddIverksatteTiltakTarget()
        {
            Sykepleierdokumentasjon parent = GetTarget<Sykepleierdokumentasjon>();
            if (parent.__IverksatteTiltakCollection == null)
                parent.__IverksatteTiltakCollection = new IverksatteTiltakCollection();
            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses.IverksatteTiltak target =
                new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses.IverksatteTiltak();
            parent.__IverksatteTiltakCollection.Add(target);
            PushTarget(target);
        }
        #endregion

        #region Opplysninger
        /// <summary>
        /// Adds a new OpplysningerAndreFaggrupper by the type of the current target, assigning to a
        /// single-child parent or appending to a collection parent, and throws
        /// InvalidTargetException for any other type; the new element is pushed.
        /// </summary>
        public void AddOpplysningerAndreFaggrupperTarget()
        {
            OpplysningerAndreFaggrupper mtarget = new OpplysningerAndreFaggrupper();

            object parent = GetTarget();
            if (parent is IOpplysningerAndreFaggrupperParent)
            {
                IOpplysningerAndreFaggrupperParent p = (IOpplysningerAndreFaggrupperParent)parent;
                p.OpplysningerAndreFaggrupper = mtarget;
            }
            else if (parent is IOpplysningerAndreFaggrupperCollectionParent)
            {
                IOpplysningerAndreFaggrupperCollectionParent p = (IOpplysningerAndreFaggrupperCollectionParent)parent;
                if (p.OpplysningerAndreFaggrupperCollection == null)
                    p.OpplysningerAndreFaggrupperCollection = new OpplysningerAndreFaggrupperCollection();
                p.OpplysningerAndreFaggrupperCollection.Add(mtarget);
            }
            else
            {
                throw new InvalidTargetException(parent.GetType(),
                    typeof(IOpplysningerAndreFaggrupperParent),
                    typeof(IOpplysningerAndreFaggrupperCollectionParent)
                    );
            }
            PushTarget(mtarget);
        }

        /// <summary>
        /// Step-out-then-advance walk over the AnbefaltVidereTiltak collection.
        /// </summary>
        public bool TargetNextAnbefaltVidereTiltak()
        {
            StepOutIfCurrentTargetTypeOf<AnbefaltVidereTiltak>();
            IAnbefaltVidereTiltakCollectionParent parent =
                GetTarget<IAnbefaltVidereTiltakCollectionParent>();
            IEnumerator en = parent.AnbefaltVidereTiltakEnum;
            return TargetNext(parent.AnbefaltVidereTiltakCollection, ref en);
        }
        #endregion

        #region Sykepleierdokumentasjon
        #region InfoMålForventetRes
        /// <summary>
        /// Appends and pushes a new InfoMaalForventetRes so AddInnholdMaaldokumentTarget can fill
        /// it.
        /// </summary>
        public void AddInfoMaalForventetResTarget()
        {
            Sykepleierdokumentasjon mtarget = GetTarget<Sykepleierdokumentasjon>();
            if (mtarget.__InfoMaalForventetResCollection == null)
                mtarget.__InfoMaalForventetResCollection = new InfoMaalForventetResCollection();
            InfoMaalForventetRes target = new InfoMaalForventetRes();
            mtarget.__InfoMaalForventetResCollection.Add(target);
            PushTarget(target);
        }

        /// <summary>
        /// Same walk as the other TargetNext methods, but the parent is taken as a
        /// Sykepleierdokumentasjon rather than through an interface.
        /// </summary>
        public bool TargetNextInfoMaalForventetRes()
        {
            StepOutIfCurrentTargetTypeOf<InfoMaalForventetRes>();
            Sykepleierdokumentasjon parent = GetTarget<Sykepleierdokumentasjon>();
            IEnumerator en = parent.InfoMaalForventetResEnum;
            return TargetNext(parent.InfoMaalForventetResCollection, ref en);
        }

        /// <summary>
        /// Reads the goal document of the current InfoMaalForventetRes; the document must exist,
        /// and both coded fields return only their values.
        /// </summary>
        public void GetInnholdMaaldokument(out string maalForventetResultat,
            out string forventetGradMaaloppnaaelse,
            out string beskrivelse,
            out string kategoriHelsepersonell,
            out DateTime? forventesOppnaadd,
            out DateTime? fraDato,
            out DateTime? tilDato
            )
        {
            InfoMaalForventetRes imfrparent = GetTarget<InfoMaalForventetRes>();
            InnholdMaaldokument target = imfrparent.__InnholdMaaldokument;
            tilDato = target.__TilDato;
            fraDato = target.__FraDato;
            forventesOppnaadd = target.__ForventesOppnaadd;
            kategoriHelsepersonell = GetCSValue(target.__KategoriHelsepersonell);
            beskrivelse = target.__Beskrivelse;
            forventetGradMaaloppnaaelse = GetCVValue(target.__ForventetGradMaaloppnaaelse);
            maalForventetResultat = GetCVValue(target.__MaalForventetResultat);
        }

        /// <summary>
        /// Replaces the goal document on the current InfoMaalForventetRes and pushes it; the two
        /// coded fields take their code lists from the caller and the staff category is coded
        /// against 9060.
        /// </summary>
        public void AddInnholdMaaldokumentTarget(string maalForventetResultat,
            string maalForventetResultatKodeverk,
            string forventetGradMaaloppnaaelse,
            string forventetGradMaaloppnaaelseKodeverk,
            string beskrivelse,
            string kategoriHelsepersonell,
            DateTime? forventesOppnaadd,
            DateTime? fraDato,
            DateTime? tilDato
            )
        {
            InnholdMaaldokument target = new InnholdMaaldokument();
            target.__MaalForventetResultat = GetCV(maalForventetResultatKodeverk, maalForventetResultat);
            target.__ForventetGradMaaloppnaaelse = GetCV(forventetGradMaaloppnaaelseKodeverk, forventetGradMaaloppnaaelse);
            target.__Beskrivelse = beskrivelse;
            target.__KategoriHelsepersonell = GetCS(MessageCode.KithCode.code_9060_KategoriHelsepersonell, kategoriHelsepersonell);
            // Comparing with default(DateTime?) is a null test, so each date is written and marked
            // present only when given.
            if (forventesOppnaadd != default(DateTime?))
            {
                target.__ForventesOppnaadd = forventesOppnaadd.Value;
                target.__ForventesOppnaaddSpecified = true;
            }

            if (fraDato != default(DateTime?))
            {
                target.__FraDato = GetDateTime(fraDato.Value);
                target.__FraDatoSpecified = true;
            }

            if (tilDato != default(DateTime?))
            {
                target.__TilDato = tilDato.Value;
                target.__TilDatoSpecified = true;
            }

            InfoMaalForventetRes imfrparent = GetTarget<InfoMaalForventetRes>();
            imfrparent.__InnholdMaaldokument = target;
            PushTarget(target);
        }
        #endregion

        #region Ansvarlig
        /// <summary>
        /// Pushes the single Ansvarlig of the current parent and returns PushTarget's result.
        /// </summary>
        public bool TargetAnsvarlig()
        {
            IAnsvarligParent parent =
                GetTarget<IAnsvarligParent>();
            Ansvarlig target = parent.Ansvarlig;
            return PushTarget(target);
        }

        /// <summary>
        /// Step-out-then-advance walk over the Ansvarlig collection.
        /// </summary>
        public bool TargetNextAnsvarlig()
        {
            StepOutIfCurrentTargetTypeOf<Ansvarlig>();
            IAnsvarligCollectionParent parent =
                GetTarget<IAnsvarligCollectionParent>();
            IEnumerator en = parent.AnsvarligEnum;
            return TargetNext(parent.AnsvarligCollection, ref en);
        }
        #endregion

        #region InfoKartleggingFunksjonsniva
        /// <summary>
        /// Pushes the existing InfoKartleggingFunksjonsniva and returns PushTarget's result.
        /// </summary>
        public bool TargetInfoKartleggingFunksjonsniva()
        {
            IInfoKartleggingFunksjonsnivaParent parent =
                GetTarget<IInfoKartleggingFunksjonsnivaParent>();

            InfoKartleggingFunksjonsniva target = parent.InfoKartleggingFunksjonsniva;
            return PushTarget(target);
        }

        /// <summary>
        /// Replaces and pushes the mapping element so the overall assessment and mapped functions
        /// can be added to it.
        /// </summary>
        public void AddInfoKartleggingFunksjonsnivaTarget()
        {
            IInfoKartleggingFunksjonsnivaParent parent =
                GetTarget<IInfoKartleggingFunksjonsnivaParent>();
            parent.InfoKartleggingFunksjonsniva = new InfoKartleggingFunksjonsniva();
            PushTarget(parent.InfoKartleggingFunksjonsniva);
        }

        /// <summary>
        /// Reads the overall assessment of the current InfoKartleggingFunksjonsniva; pleietyngde is
        /// converted from decimal to string only when marked present, and the assessment element
        /// must exist.
        /// </summary>
        public void GetSamletVurderingFunksjonsniva(out string pleietyngde,
            out string vurderingPleietyngde,
            out string merkad
            )
        {
            pleietyngde = null;
            InfoKartleggingFunksjonsniva parent = GetTarget<InfoKartleggingFunksjonsniva>();
            SamletVurderingFunksjonsniva target = parent.__SamletVurderingFunksjonsniva;

            merkad = target.__Merknad;
            vurderingPleietyngde = target.__VurderingPleietyngde;
            if (target.__PleietyngdeSpecified)
                pleietyngde = GetDecimal(target.__Pleietyngde);
        }

        /// <summary>
        /// Replaces the overall assessment; the care-load figure is produced by GetDecimal and
        /// always marked present.
        /// </summary>
        public void AddSamletVurderingFunksjonsniva(string pleietyngde,
            string vurderingPleietyngde,
            string merknad
            )
        {
            SamletVurderingFunksjonsniva target = new SamletVurderingFunksjonsniva();
            target.__Pleietyngde = GetDecimal(pleietyngde);
            target.__PleietyngdeSpecified = true;
            target.__VurderingPleietyngde = vurderingPleietyngde;
            target.__Merknad = merknad;

            InfoKartleggingFunksjonsniva parent = GetTarget<InfoKartleggingFunksjonsniva>();
            parent.__SamletVurderingFunksjonsniva = target;
        }

        /// <summary>
        /// Reads the next mapped function of the current InfoKartleggingFunksjonsniva; the function
        /// variable is returned as its code value only.
        /// </summary>
        public bool GetNextKartlagtFunksjon(out string funksjonsvariabel,
            out string vurdering,
            out string merknad
            )
        {
            InfoKartleggingFunksjonsniva parent = GetTarget<InfoKartleggingFunksjonsniva>();
            IEnumerator en = parent.KartlagtFunksjonEnum;
            KartlagtFunksjon target = GetNext<KartlagtFunksjon>(parent.__KartlagtFunksjonCollection, ref en);
            merknad = vurdering = funksjonsvariabel = null;
            if (target != null)
            {
                merknad = target.__Merknad;
                vurdering = target.__Vurdering;
                funksjonsvariabel = GetCVValue(target.__Funksjonsvariabel);
            }
            return target != null;
        }

        /// <summary>
        /// Appends a mapped function with its variable coded against 9111, creating the collection
        /// on first use.
        /// </summary>
        public void AddKartlagtFunksjon(string funksjonsvariabel,
            string vurdering,
            string merknad
            )
        {
            KartlagtFunksjon target = new KartlagtFunksjon();
            target.__Vurdering = vurdering;
            target.__Merknad = merknad;
            target.__Funksjonsvariabel = GetCV(MessageCode.KithCode.code_9111_iPLOSFunksjonsvariabel, funksjonsvariabel);
            InfoKartleggingFunksjonsniva parent = GetTarget<InfoKartleggingFunksjonsniva>();
            if (parent.__KartlagtFunksjonCollection == null)
                parent.__KartlagtFunksjonCollection = new KartlagtFunksjonCollection();
            parent.__KartlagtFunksjonCollection.Add(target);
        }
        #endregion
        #endregion

        #region Ansvarlige
        /// <summary>
        /// Reads the single Ansvarlig of the current parent; the element must exist, and ekstern
        /// reads as false when unmarked.
        /// </summary>
        public void GetAnsvarlig(out string typeHendelse, out DateTime? tidspunktForHendelse, out bool ekstern, out string merknad)
        {
            tidspunktForHendelse = null;
            ekstern = false;

            IAnsvarligParent parent = GetTarget<IAnsvarligParent>();
            Ansvarlig target = parent.Ansvarlig;
            if (target.__TidspunktForHendelseSpecified)
                tidspunktForHendelse = target.__TidspunktForHendelse;
            typeHendelse = GetCVValue(target.__TypeHendelse);
            merknad = target.__Merknad;
            if (target.__EksternSpecified)
                ekstern = target.__Ekstern;
        }

        /// <summary>
        /// This moves the parent's Ansvarlig enumerator one step and reads that entry. It returns
        /// false at the end of the collection.
        /// </summary>
        public bool GetNextAnsvarlig(out string typeHendelse, out DateTime? tidspunktForHendelse, out bool ekstern, out string merknad)
        {
            tidspunktForHendelse = null;
            ekstern = false;
            IAnsvarligCollectionParent parent = 
                GetTarget<IAnsvarligCollectionParent>();
            IEnumerator en = parent.AnsvarligEnum;
            Ansvarlig target = GetNext<Ansvarlig>(parent.AnsvarligCollection, ref en);
            if (target == null)
            {
                typeHendelse = merknad = null;
                return false;
            }

            if (target.__TidspunktForHendelseSpecified)
                tidspunktForHendelse = target.__TidspunktForHendelse;
            typeHendelse = GetCVValue(target.__TypeHendelse);
            merknad = target.__Merknad;
            if (target.__EksternSpecified)
                ekstern = target.__Ekstern;
            return true;
        }

        /// <summary>
        /// Builds an Ansvarlig with event type coded against 9131 and the time passed through
        /// GetDateTime when given, then places it by target type like the other dispatching adders
        /// and pushes it.
        /// </summary>
        public void AddAnsvarligTarget(string typeHendelse, DateTime? tidspunktForHendelse, bool ekstern, string merknad)
        {
            Ansvarlig target = new Ansvarlig();           
            target.__TypeHendelse = GetCV(MessageCode.KithCode.code_9131_TypeHendelse, typeHendelse);
            if (tidspunktForHendelse != null)
            {
                target.__TidspunktForHendelse = GetDateTime(tidspunktForHendelse.Value);
                target.__TidspunktForHendelseSpecified = true;
            }

            // The external flag is always marked present, since a plain bool is passed.
            target.__Ekstern = ekstern;
            target.__EksternSpecified = true;
            target.__Merknad = merknad;

            object parent = GetTarget();
            if (parent is IAnsvarligParent)
            {
                IAnsvarligParent p = (IAnsvarligParent)parent;
                p.Ansvarlig = target;
            }
            else if (parent is IAnsvarligCollectionParent)
            {
                IAnsvarligCollectionParent p = (IAnsvarligCollectionParent)parent;
                if (p.AnsvarligCollection == null)
                    p.AnsvarligCollection = new AnsvarligCollection();
                p.AnsvarligCollection.Add(target);
            }
            else
            {
                throw new InvalidTargetException(parent.GetType(),
                    typeof(IAnsvarligParent),
                    typeof(IAnsvarligCollectionParent)
                    );
            }
            PushTarget(target);
        }
        #endregion

        #region InformasjonGitt
        /// <summary>
        /// Pushes the parent's InformasjonGitt property, which holds an InfoInformasjonGitt, and
        /// returns PushTarget's result.
        /// </summary>
        public bool TargetInfoInformasjonGitt()
        {
            IInfoInformasjonGittParent parent =
                GetTarget<IInfoInformasjonGittParent>();
            return PushTarget(parent.InformasjonGitt);
        }

        /// <summary>
        /// Creates an InfoInformasjonGitt and places it by the type of the current target, with
        /// InvalidTargetException for any type other than the two parent interfaces; it is then
        /// pushed.
        /// </summary>
        public void AddInfoInformasjonGittTarget()
        {
            InfoInformasjonGitt target = new InfoInformasjonGitt();
            object parent = GetTarget();
            if (parent is IInfoInformasjonGittParent)
            {
                IInfoInformasjonGittParent p = (IInfoInformasjonGittParent)parent;
                p.InformasjonGitt = target;
            }
            else if (parent is IInfoInformasjonGittCollectionParent)
            {
                IInfoInformasjonGittCollectionParent p = (IInfoInformasjonGittCollectionParent)parent;
                if (p.InfoInformasjonGittCollection == null)
                    p.InfoInformasjonGittCollection = new ArrayList();
                p.InfoInformasjonGittCollection.Add(target);
            }
            else
            {
                throw new InvalidTargetException(parent.GetType(),
                    typeof(IInfoInformasjonGittParent),
                    typeof(IInfoInformasjonGittCollectionParent)
                    );
            }
            PushTarget(target);
        }

        /// <summary>
        /// Walks the InfoInformasjonGitt collection of the current collection parent.
        /// </summary>
        public bool TargetNextInfoInformasjonGitt()
        {
            StepOutIfCurrentTargetTypeOf<InfoInformasjonGitt>();
            IInfoInformasjonGittCollectionParent parent =
                GetTarget<IInfoInformasjonGittCollectionParent>();
            IEnumerator en = parent.InfoInformasjonGittEnum;
            return TargetNext(parent.InfoInformasjonGittCollection, ref en);
        }

        /// <summary>
        /// Walks the InformasjonGitt entries inside the InfoInformasjonGitt on top of the stack.
        /// </summary>
        public bool TargetNextInformasjonGitt()
        {
            StepOutIfCurrentTargetTypeOf<InformasjonGitt>();
            InfoInformasjonGitt parent =
                GetTarget<InfoInformasjonGitt>();
            IEnumerator en = parent.InformasjonGittEnum;
            return TargetNext(parent.InformasjonGittCollection, ref en);
        }

        /// <summary>
        /// Reads the InformasjonGitt on top of the stack; the type is returned as its code value
        /// only.
        /// </summary>
        public void GetInformasjonGitt(out string typeInformasjon,
            out string beskrivelseInformasjon,
            out bool muntligInformasjon,
            out DateTime? informasjonGittDato
            )
        {
            InformasjonGitt target = GetTarget<InformasjonGitt>();
            informasjonGittDato = target.__InformasjonGittDato;
            muntligInformasjon = target.__MuntligInformasjon;
            beskrivelseInformasjon = target.__BeskrivelseInformasjon;
            typeInformasjon = GetCVValue(target.__TypeInformasjon);
        }

        /// <summary>
        /// Appends and pushes an InformasjonGitt under the current InfoInformasjonGitt. Type is
        /// coded against 9502, the spoken flag is always marked present, and the date goes through
        /// GetDateTime when given.
        /// </summary>
        public void AddInformasjonGittTarget(string typeInformasjon,
            string beskrivelseInformasjon,
            bool muntligInformasjon,
            DateTime? informasjonGittDato
            )
        {
            InformasjonGitt target = new InformasjonGitt();
            target.__TypeInformasjon = GetCV(MessageCode.KithCode.code_9502_TypeInformasjon, typeInformasjon);
            target.__BeskrivelseInformasjon = beskrivelseInformasjon;
            target.__MuntligInformasjon = muntligInformasjon;
            target.__MuntligInformasjonSpecified = true;
            if (informasjonGittDato != null)
            {
                target.__InformasjonGittDato = GetDateTime(informasjonGittDato.Value);
                target.__InformasjonGittDatoSpecified = true;
            }

            InfoInformasjonGitt parent = GetTarget<InfoInformasjonGitt>();
            if (parent.__InformasjonGittCollection == null)
                parent.__InformasjonGittCollection = new InformasjonGittCollection();
            parent.__InformasjonGittCollection.Add(target);
            PushTarget(target);
        }
        #endregion

        #region InfoAssistertKommunikasjon
        /// <summary>
        /// Step-out-then-advance walk over the InfoAssistertKommunikasjon collection.
        /// </summary>
        public bool TargetNextInfoAssistertKommunikasjon()
        {
            StepOutIfCurrentTargetTypeOf<InfoAssistertKommunikasjon>();
            IInfoAssistertKommunikasjonCollectionParent parent =
                GetTarget<IInfoAssistertKommunikasjonCollectionParent>();
            IEnumerator en = parent.InfoAssistertKommunikasjonCollectionEnum;
            return TargetNext(parent.InfoAssistertKommunikasjonCollection, ref en);
        }

        /// <summary>
        /// Appends and pushes a new InfoAssistertKommunikasjon, creating the ArrayList on first
        /// use.
        /// </summary>
        public void AddInfoAssistertKommunikasjonTarget()
        {
            IInfoAssistertKommunikasjonCollectionParent parent =
                GetTarget<IInfoAssistertKommunikasjonCollectionParent>();
            InfoAssistertKommunikasjon target = new InfoAssistertKommunikasjon();
            if (parent.InfoAssistertKommunikasjonCollection == null)
                parent.InfoAssistertKommunikasjonCollection = new ArrayList();
            parent.InfoAssistertKommunikasjonCollection.Add(target);
            PushTarget(target);
        }

        /// <summary>
        /// Pushes the single AssistertKommunikasjon of the current parent, discarding PushTarget's
        /// result.
        /// </summary>
        public void TargetAssistertKommunikasjon()
        {
            IAssistertKommunikasjonSingleParent parent =
                GetTarget<IAssistertKommunikasjonSingleParent>();
            AssistertKommunikasjon target = parent.AssistertKommunikasjon;
            PushTarget(target);
        }

        /// <summary>
        /// Like the other TargetNext methods, this one steps out of a current
        /// AssistertKommunikasjon first.
        /// </summary>
        public bool TargetNextAssistertKommunikasjon()
        {
            StepOutIfCurrentTargetTypeOf<AssistertKommunikasjon>();
            IAssistertKommunikasjonCollectionParent parent =
                GetTarget<IAssistertKommunikasjonCollectionParent>();
            IEnumerator en = parent.AssistertKommunikasjonCollectionEnum;
            return TargetNext(parent.AssistertKommunikasjonCollection, ref en);
        }

        /// <summary>
        /// Reads an AssistertKommunikasjon from one of two places. The single-child parent found
        /// without requiring one is tried first; if that yields nothing, GetTarget must supply the
        /// item on top of the stack.
        /// </summary>
        public void GetAssistertKommunikasjon(out bool? horselsvikt,
            out bool? synsvikt,
            out string behovTolkSprak,
            out DateTime? behovOpphortDato,
            out string merknad
            )
        {
            AssistertKommunikasjon target = null;
            IAssistertKommunikasjonSingleParent single =
                this.GetNonMandatoryTarget<IAssistertKommunikasjonSingleParent>();
            if (single != null)
                target = single.AssistertKommunikasjon;
            if (target == null)
                target = GetTarget<AssistertKommunikasjon>();

            // Unmarked impairment flags come back as false, not null, despite the nullable
            // outputs; for example Specified false with a stored true still yields false.
            horselsvikt = target.__HorselsviktSpecified ? target.__Horselsvikt : false;
            synsvikt = target.__SynsviktSpecified?target.__Synsvikt:false ;
            behovTolkSprak = GetCSValue(target.__BehovTolkSprak);
            // GetTSValue turns the stored time stamp back into a nullable date.
            behovOpphortDato = GetTSValue(target.__BehovOpphortDato);
            merknad = target.__Merknad;
        }

        /// <summary>
        /// Builds the element, places it by target type (single parent, collection parent,
        /// otherwise InvalidTargetException) and pushes it so TargetPersonTolkebehov and
        /// TargetPreferertTolk can work from it.
        /// </summary>
        public void AddAssistertKommunikasjonTarget(bool? horselsvikt,
            bool? synsvikt,
            string behovTolkSprak,
            DateTime? behovOpphortDato,
            string merknad
            )
        {
            AssistertKommunikasjon target = new AssistertKommunikasjon();
            target.__Merknad = merknad;
            // The end date goes through GetTS even when null, and the interpreter language is
            // coded against 3303.
            target.__BehovOpphortDato = GetTS(behovOpphortDato);
            target.__BehovTolkSprak = GetCS(MessageCode.KithCode.code_3303_Spraak, behovTolkSprak);
            if (synsvikt != null)
            {
                target.__Synsvikt = synsvikt.Value;
                target.__SynsviktSpecified = true;
            }
            // Comparing with default(bool?) is a null test, the same check as for synsvikt above.
            if (horselsvikt != default(bool?))
            {
                target.__Horselsvikt = horselsvikt.Value;
                target.__HorselsviktSpecified = true;
            }

            object parent = GetTarget();
            if (parent is IAssistertKommunikasjonSingleParent)
            {
                IAssistertKommunikasjonSingleParent p = (IAssistertKommunikasjonSingleParent)parent;
                p.AssistertKommunikasjon = target;
            }
            else if (parent is IAssistertKommunikasjonCollectionParent)
            {
                IAssistertKommunikasjonCollectionParent p = (IAssistertKommunikasjonCollectionParent)parent;
                if (p.AssistertKommunikasjonCollection == null)
                    p.AssistertKommunikasjonCollection = new ArrayList();
                p.AssistertKommunikasjonCollection.Add(target);
            }
            else
            {
                throw new InvalidTargetException(parent.GetType(),
                    typeof(IAssistertKommunikasjonSingleParent),
                    typeof(IAssistertKommunikasjonCollectionParent)
                    );
            }
            PushTarget(target);
        }
        #endregion

        #region InfoReservasjon
        /// <summary>
        /// Step-out-then-advance walk; on this parent the collection property itself is named
        /// InfoReservasjon.
        /// </summary>
        public bool TargetNextInfoReservasjon()
        {
            StepOutIfCurrentTargetTypeOf<InfoReservasjon>();
            IInfoReservasjonCollectionParent parent =
                GetTarget<IInfoReservasjonCollectionParent>();
            IEnumerator en = parent.InfoReservasjonEnum;
            return TargetNext(parent.InfoReservasjon, ref en);
        }

        /// <summary>
        /// Appends and pushes a new InfoReservasjon, creating the collection on first use.
        /// </summary>
        public void AddInfoReservasjonTarget()
        {
            IInfoReservasjonCollectionParent parent =
                GetTarget<IInfoReservasjonCollectionParent>();
            InfoReservasjon target = new InfoReservasjon();
            if (parent.InfoReservasjon == null)
                parent.InfoReservasjon = new InfoReservasjonCollection();
            parent.InfoReservasjon.Add(target);
            PushTarget(target);
        }

        /// <summary>
        /// Walks the ReservasjonOnske entries inside the InfoReservasjon on top of the stack.
        /// </summary>
        public bool TargetNextReservasjonOnske()
        {
            StepOutIfCurrentTargetTypeOf<ReservasjonOnske>();
            InfoReservasjon parent =
                GetTarget<InfoReservasjon>();
            IEnumerator en = parent.ReservasjonOnskeEnum;
            return TargetNext(parent.__ReservasjonOnskeCollection, ref en);
        }

        /// <summary>
        /// Reads the ReservasjonOnske on top of the stack.
        /// </summary>
        public void GetReservasjonOnske(out string gjelder,
            out DateTime? framsattDato,
            out DateTime? trukketTilbakeDato,
            out string merknad
            )
        {
            ReservasjonOnske target = GetTarget<ReservasjonOnske>();
            merknad = target.__Merknad;
            trukketTilbakeDato = target.__TrukketTilbakeDato;
            framsattDato = target.__FramsattDato;
            gjelder = target.__Gjelder;
        }

        /// <summary>
        /// Appends and pushes a ReservasjonOnske under the current InfoReservasjon so FramsattAv
        /// and TrukketTilbakeAv can be reached; each date is written only when given.
        /// </summary>
        public void AddReservasjonOnskeTarget(string gjelder,
            DateTime? framsattDato,
            DateTime? trukketTilbakeDato,
            string merknad
            )
        {
            ReservasjonOnske target = new ReservasjonOnske();
            target.__Gjelder = gjelder;
            if (framsattDato != null)
            {
                target.__FramsattDato = GetDateTime(framsattDato.Value);
                target.__FramsattDatoSpecified = true;
            }

            if (trukketTilbakeDato != null)
            {
                target.__TrukketTilbakeDato = trukketTilbakeDato.Value;
                target.__TrukketTilbakeDatoSpecified = true;
            }

            target.__Merknad = merknad;

            InfoReservasjon parent = GetTarget<InfoReservasjon>();
            if (parent.__ReservasjonOnskeCollection == null)
                parent.__ReservasjonOnskeCollection = new ReservasjonOnskeCollection();
            parent.__ReservasjonOnskeCollection.Add(target);
            PushTarget(target);
        }
        #endregion

        #region Opplysninger
        /// <summary>
        /// Pushes the single OpplysningerAndreFaggrupper of the current parent and returns
        /// PushTarget's result.
        /// </summary>
        public bool TargetOpplysningerAndreFaggrupper()
        {
            IOpplysningerAndreFaggrupperParent parent =
                GetTarget<IOpplysningerAndreFaggrupperParent>();
            OpplysningerAndreFaggrupper target = parent.OpplysningerAndreFaggrupper;
            return PushTarget(target);
        }

        /// <summary>
        /// Step-out-then-advance walk over the OpplysningerAndreFaggrupper collection.
        /// </summary>
        public bool TargetNextOpplysningerAndreFaggrupper()
        {
            StepOutIfCurrentTargetTypeOf<OpplysningerAndreFaggrupper>();
            IOpplysningerAndreFaggrupperCollectionParent parent =
                GetTarget<IOpplysningerAndreFaggrupperCollectionParent>();
            IEnumerator en = parent.OpplysningerAndreFaggrupperEnum;
            return TargetNext(parent.OpplysningerAndreFaggrupperCollection, ref en);
        }
        #endregion

        #region AndreFagrapporter
        /// <summary>
        /// Pushes the existing AndreFagrapporter and returns PushTarget's result.
        /// </summary>
        public bool TargetAndreFagrapporter()
        {
            IAndreFagrapporterParent parent =
                GetTarget<IAndreFagrapporterParent>();
            AndreFagrapporter target = parent.AndreFagrapporter;
            return PushTarget(target);
        }

        /// <summary>
        /// Reads the AndreFagrapporter on top of the stack.
        /// </summary>
        public void GetAndreFagrapporter(out DateTime? behandlingStart,
            out string statusInnleggelse,
            out string statusBehandlingsstart,
            out string forventetStatusUtskrivning
            )
        {
            AndreFagrapporter target = GetTarget<AndreFagrapporter>();
            forventetStatusUtskrivning = target.__ForventetStatusUtskriving;
            statusBehandlingsstart = target.__StatusBehandlingsstart;
            statusInnleggelse = target.__StatusInnleggelse;
            behandlingStart = target.__BehandlingStart;
        }

        /// <summary>
        /// Replaces and pushes AndreFagrapporter on the current parent. Values are set through the
        /// element's properties, and behandlingStart is set only when given.
        /// </summary>
        public void AddAndreFagrapporterTarget(DateTime? behandlingStart,
            string statusInnleggelse,
            string statusBehandlingsstart,
            string forventetStatusUtskrivning
            )
        {
            IAndreFagrapporterParent parent =
                GetTarget<IAndreFagrapporterParent>();
            AndreFagrapporter target = new AndreFagrapporter();
            if (behandlingStart != null)
                target.BehandlingStart = behandlingStart.Value;
            target.StatusInnleggelse = statusInnleggelse;
            target.StatusBehandlingsstart = statusBehandlingsstart;
            target.ForventetStatusUtskriving = forventetStatusUtskrivning;
            parent.AndreFagrapporter = target;
            PushTarget(target);
        }
        #endregion

        #region OpplysningerOmHjelpemidler
        /// <summary>
        /// Pushes the existing OpplysningerOmHjelpemidler and returns PushTarget's result.
        /// </summary>
        public bool TargetOpplysningerOmHjelpemidler()
        {
            IOpplysningerOmHjelpemidlerParent parent =
                GetTarget<IOpplysningerOmHjelpemidlerParent>();
            OpplysningerOmHjelpemidler target = parent.OpplysningerOmHjelpemidler;
            return PushTarget(target);
        }

        /// <summary>
        /// Replaces and pushes OpplysningerOmHjelpemidler so fixed aids and status entries can be
        /// added to it.
        /// </summary>
        public void AddOpplysningerOmHjelpemidlerTarget()
        {
            IOpplysningerOmHjelpemidlerParent parent =
                GetTarget<IOpplysningerOmHjelpemidlerParent>();
            OpplysningerOmHjelpemidler target = new OpplysningerOmHjelpemidler();
            parent.OpplysningerOmHjelpemidler = target;
            PushTarget(target);
        }

        /// <summary>
        /// Reads the next fixed-aid entry of the current OpplysningerOmHjelpemidler; all outputs
        /// stay null at the end.
        /// </summary>
        public bool GetNextFasteHjelpemidler(out string briller,
            out string hjelpemiddelHorsel,
            out bool? paceMaker,
            out string merknad
            )
        {
            merknad = null;
            paceMaker = null;
            hjelpemiddelHorsel = null;
            briller = null;

            OpplysningerOmHjelpemidler target = GetTarget<OpplysningerOmHjelpemidler>();
            IEnumerator en = target.FasteHjelpemidlerEnum;
            FasteHjelpemidler hjelpemiddel = GetNext<FasteHjelpemidler>(target.__FasteHjelpemidlerCollection, ref en);
            if (hjelpemiddel != null)
            {
                merknad = hjelpemiddel.__Merknad;
                paceMaker = hjelpemiddel.__Pacemaker;
                hjelpemiddelHorsel = GetCSValue(hjelpemiddel.__HjelpemiddelHorsel);
                briller = GetCSValue(hjelpemiddel.__Briller);
            }
            return hjelpemiddel != null;
        }

        /// <summary>
        /// Appends a fixed-aid entry: both aid codes use list 8151, and the pacemaker flag is
        /// written only when given. Nothing is pushed.
        /// </summary>
        public void AddFasteHjelpemidler(string briller,
            string hjelpemiddelHorsel,
            bool? paceMaker,
            string merknad
            )
        {
            FasteHjelpemidler target = new FasteHjelpemidler();
            target.__Briller = GetCS(MessageCode.KithCode.code_8151_Hjelpemidler, briller);
            target.__HjelpemiddelHorsel = GetCS(MessageCode.KithCode.code_8151_Hjelpemidler, hjelpemiddelHorsel);
            if (paceMaker != null)
            {
                target.__Pacemaker = paceMaker.Value;
                target.__PacemakerSpecified = true;
            }
            target.__Merknad = merknad;

            OpplysningerOmHjelpemidler parent = GetTarget<OpplysningerOmHjelpemidler>();
            if (parent.__FasteHjelpemidlerCollection == null)
                parent.__FasteHjelpemidlerCollection = new FasteHjelpemidlerCollection();
            parent.__FasteHjelpemidlerCollection.Add(target);
        }

        /// <summary>
        /// This steps out of a current status entry and pushes the next one.
        /// </summary>
        public bool TargetNextStatusHjelpemiddel()
        {
            StepOutIfCurrentTargetTypeOf<StatusHjelpemiddel>();
            OpplysningerOmHjelpemidler target = GetTarget<OpplysningerOmHjelpemidler>();
            IEnumerator en = target.StatusHjelpemiddelEnum;
            StatusHjelpemiddel s = GetNext<StatusHjelpemiddel>(target.__StatusHjelpemiddelCollection, ref en);
            return PushTarget(s);
        }

        /// <summary>
        /// Reads the status code of the StatusHjelpemiddel on top of the stack.
        /// </summary>
        public void GetStatusHjelpemiddel(out string status)
        {
            StatusHjelpemiddel target = GetTarget<StatusHjelpemiddel>();
            status = GetCSValue(target.__Status);
        }

        /// <summary>
        /// Appends and pushes a StatusHjelpemiddel so its description can be added, with status
        /// coded against 8230; InitCollection is relied on to leave the collection in place for the
        /// Add.
        /// </summary>
        public void AddStatusHjelpemiddelTarget(string status)
        {
            OpplysningerOmHjelpemidler parent = GetTarget<OpplysningerOmHjelpemidler>();
            CollectionHelper.InitCollection<StatusHjelpemiddelCollection>(ref parent.__StatusHjelpemiddelCollection);

            StatusHjelpemiddel target = new StatusHjelpemiddel();
            target.__Status = GetCS(MessageCode.KithCode.code_8230_StatusTilAktivitetEllerTjeneste, status);

            parent.__StatusHjelpemiddelCollection.Add(target);
            PushTarget(target);
        }

        /// <summary>
        /// Reads the description under the current status entry; the description must exist, and
        /// the RTV code returns only its value.
        /// </summary>
        public void GetHjelpemiddelbeskrivelse(out string sekvensnummer, out string hjelpemiddelkodeRTV, out string betegnelseHjelpemiddel)
        {
            StatusHjelpemiddel parent = GetTarget<StatusHjelpemiddel>();
            Hjelpemiddelbeskrivelse target = parent.__Hjelpemiddelbeskrivelse;
            betegnelseHjelpemiddel = target.__BetegnelseHjelpemiddel;
            hjelpemiddelkodeRTV = GetCVValue(target.__HjelpemiddelkodeRTV);
            sekvensnummer = target.__Sekvensnummer;
        }

        /// <summary>
        /// This replaces the description on the current StatusHjelpemiddel.
        /// </summary>
        public void AddHjelpemiddelbeskrivelse(string sekvensnummer,
            string hjelpemiddelkodeRTV,
            string betegnelseHjelpemiddel
            )
        {
            StatusHjelpemiddel parent = GetTarget<StatusHjelpemiddel>();

            Hjelpemiddelbeskrivelse target = new Hjelpemiddelbeskrivelse();
            target.__Sekvensnummer = sekvensnummer;
            // When given, the code is stored as a bare CV holding only its value, with no code
            // list attached.
            if (hjelpemiddelkodeRTV != null)
                target.__HjelpemiddelkodeRTV = new CV { __V = hjelpemiddelkodeRTV };
            target.__BetegnelseHjelpemiddel = betegnelseHjelpemiddel;

            parent.__Hjelpemiddelbeskrivelse = target;
        }
        #endregion

        #region InfoTidsfestetHendelse
        /// <summary>
        /// Reads the single TidsfestetHendelse of the current parent; when there is none, every
        /// output keeps its default and no error is raised.
        /// </summary>
        public void GetTidsfestetHendelse(out string hendelsekode,
            out string beskrivelseAvHendelse,
            out DateTime? tidspunktForHendelse,
            out bool anslag,
            out string merknad,
            out string stedForHendelse)
        {
            stedForHendelse = null;
            merknad = null;
            anslag = false;
            tidspunktForHendelse = null;
            beskrivelseAvHendelse = null;
            hendelsekode = null;

            ITidsfestetHendelseParent parent = GetTarget<ITidsfestetHendelseParent>();
            TidsfestetHendelse target = parent.TidsfestetHendelse;
            if (target != null)
            {
                // The place is nested in its own element, so it is read only when that element
                // exists.
                if (target.__StedForHendelse != null)
                    stedForHendelse = target.__StedForHendelse.__StedHendelse;
                merknad = target.__Merknad;
                anslag = target.__Anslag;
                tidspunktForHendelse = GetTSValue(target.__TidspunktForHendelse);
                beskrivelseAvHendelse = target.__BeskrivelseAvHendelse;
                hendelsekode = GetCVValue(target.__Hendelsekode);
            }
        }

        /// <summary>
        /// Collection counterpart of GetTidsfestetHendelse: it advances the parent's event
        /// enumerator without pushing and returns whether an entry was found.
        /// </summary>
        public bool GetNextTidsfestetHendelse(out string hendelsekode,
            out string beskrivelseAvHendelse,
            out DateTime? tidspunktForHendelse,
            out bool anslag,
            out string merknad,
            out string stedForHendelse)
        {
            stedForHendelse = null;
            merknad = null;
            anslag = false;
            tidspunktForHendelse = null;
            beskrivelseAvHendelse = null;
            hendelsekode = null;

            ITidsfestetHendelseCollectionParent parent = GetTarget<ITidsfestetHendelseCollectionParent>();
            IEnumerator en = parent.TidsfestetHendelseEnum;
            TidsfestetHendelse target =
                GetNext<TidsfestetHendelse>(parent.TidsfestetHendelseCollection, ref en);
            if (target != null)
            {
                if (target.__StedForHendelse != null)
                    stedForHendelse = target.__StedForHendelse.__StedHendelse;
                merknad = target.__Merknad;
                anslag = target.__Anslag;
                tidspunktForHendelse = GetTSValue(target.__TidspunktForHendelse);
                beskrivelseAvHendelse = target.__BeskrivelseAvHendelse;
                hendelsekode = GetCVValue(target.__Hendelsekode);
            }
            return target != null;
        }

        /// <summary>
        /// The event code is coded against 9131 or 9121, depending on hendelseskodeKodeverk. With
        /// any other value, Hendelsekode is left null. stedForHendelse is stored when given.
        /// Placement follows the target type, any other type throws, and nothing is pushed.
        /// </summary>
        public void AddTidsfestetHendelse(string hendelsekode,
            string hendelseskodeKodeverk,
            string beskrivelseAvHendelse,
            DateTime? tidspunktForHendelse,
            bool anslag,
            string merknad,
            string stedForHendelse
            )
        {
            TidsfestetHendelse target = new TidsfestetHendelse();
            CV cvtarget = null;
            // Example: kodeverk "9121" codes the value against list 9121, while "9999" or null
            // leaves cvtarget null, so the event carries no code.
            if (hendelseskodeKodeverk == "9131")
            {
                cvtarget = GetCV(MessageCode.KithCode.code_9131_TypeHendelse, hendelsekode);
            }
            else if (hendelseskodeKodeverk == "9121")
            {
                cvtarget = GetCV(MessageCode.KithCode.code_9121_Hendelseskode, hendelsekode);
            }
            target.__Hendelsekode = cvtarget;
            target.__BeskrivelseAvHendelse = beskrivelseAvHendelse;
            // The time goes through GetTS whether or not a value was given, and anslag is always
            // marked present.
            target.__TidspunktForHendelse = GetTS(tidspunktForHendelse);
            target.__Anslag = anslag;
            target.__AnslagSpecified = true;
            target.__Merknad = merknad;
            if (stedForHendelse != null)
                target.__StedForHendelse = new StedForHendelse { __StedHendelse = stedForHendelse };

            object parent = GetTarget();
            if (parent is ITidsfestetHendelseParent)
            {
                ITidsfestetHendelseParent p = (ITidsfestetHendelseParent)parent;
                p.TidsfestetHendelse = target;
            }
            else if (parent is ITidsfestetHendelseCollectionParent)
            {
                ITidsfestetHendelseCollectionParent p = (ITidsfestetHendelseCollectionParent)parent;
                if (p.TidsfestetHendelseCollection == null)
                    p.TidsfestetHendelseCollection = new TidsfestetHendelseCollection();
                p.TidsfestetHendelseCollection.Add(target);
            }
            else
            {
                throw new InvalidTargetException(parent.GetType(),
                    typeof(ITidsfestetHendelseParent),
                    typeof(ITidsfestetHendelseCollectionParent)
                    );
            }
        }
        #endregion

        #region UtskrevetTil
        /// <summary>
        /// Reads the discharge destination of the current MeldingOmUtskrevetPasient; UtskrevetTil
        /// must exist, since it is dereferenced directly.
        /// </summary>
        public void GetUtskrevetTil(out string uttilstand,
        out string uttilstandKodeverk,
        out string utTil,
        out string utTilKodeverk,
        out string merknad
            )
        {
            MeldingOmUtskrevetPasient target = GetTarget<MeldingOmUtskrevetPasient>();
            GetCV(target.__UtskrevetTil.__Uttilstand, out uttilstand, out uttilstandKodeverk);
            GetCV(target.__UtskrevetTil.__UtTil, out utTil, out utTilKodeverk);
            merknad = target.__UtskrevetTil.__Merknad;
        }

        /// <summary>
        /// Replaces UtskrevetTil on the current message element; both coded fields take their code
        /// lists from the caller, and nothing is pushed.
        /// </summary>
        public void AddUtskrevetTil(
         string uttilstand,
        string uttilstandKodeverk,
        string utTil,
        string utTilKodeverk,
        string merknad)
        {
            MeldingOmUtskrevetPasient target = GetTarget<MeldingOmUtskrevetPasient>();
            UtskrevetTil ut = new UtskrevetTil();
            ut.__Uttilstand = GetCV(uttilstandKodeverk, uttilstand);
            ut.__UtTil = GetCV(utTilKodeverk, utTil);
            ut.__Merknad = merknad;
            target.__UtskrevetTil = ut;
        }
        #endregion

        #region OpplysningOpphold
        /// <summary>
        /// Walks OpplysningOpphold through a TverrfagligEpikrise on the stack, while
        /// AddOpplysningOppholdTarget reaches the collection through the parent interface.
        /// </summary>
        public bool TargetNextOpplysningOpphold()
        {
            StepOutIfCurrentTargetTypeOf<OpplysningOpphold>();
            TverrfagligEpikrise parent = GetTarget<TverrfagligEpikrise>();
            IEnumerator en = parent.OpplysningOppholdEnum;
            return TargetNext(parent.__OpplysningOppholdCollection, ref en);
        }

        /// <summary>
        /// Appends and pushes a new OpplysningOpphold, creating the collection on first use.
        /// </summary>
        public void AddOpplysningOppholdTarget()
        {
            IOpplysningOppholdCollectionParent parent = GetTarget<IOpplysningOppholdCollectionParent>();
            if (parent.OpplysningOppholdCollection == null)
                parent.OpplysningOppholdCollection = new OpplysningOppholdCollection();
            OpplysningOpphold target = new OpplysningOpphold();
            parent.OpplysningOppholdCollection.Add(target);
            PushTarget(target);
        }
        #endregion

        #region TjenesteBehov
        /// <summary>
        /// Reads the next TjenesteBehov through the parent's enumerator without pushing; the wanted
        /// unit count is turned into a string by GetDouble.
        /// </summary>
        public bool GetNextTjenesteBehov(out string iPlosTjenestetype,
            out string iPlosTjenestetypeKodeverk,
            out string betegnelseTjeneste,
            out string vedInstitusjon,
            out string beskrivelseAvTjeneste,
            out string antallEnheterOnsket,
            out string enhet
            )
        {
            ITjenesteBehovCollectionParent parent = GetTarget<ITjenesteBehovCollectionParent>();
            IEnumerator en = parent.TjenesteBehovEnum;
            TjenesteBehov target = GetNext<TjenesteBehov>(parent.TjenesteBehovCollection, ref en);

            if (target == null)
            {
                enhet = antallEnheterOnsket = beskrivelseAvTjeneste = vedInstitusjon =
                    betegnelseTjeneste = iPlosTjenestetype = iPlosTjenestetypeKodeverk = null;
                return false;
            }

            enhet = target.__Enhet;
            antallEnheterOnsket = GetDouble(target.__AntallEnheterOnsket);
            beskrivelseAvTjeneste = target.__BeskrivelseAvTjeneste;
            vedInstitusjon = target.__VedInstitusjon;
            betegnelseTjeneste = target.__BetegnelseTjeneste;
            GetCV(target.__IPLOStjenestetype, out iPlosTjenestetype, out iPlosTjenestetypeKodeverk);
            return true;
        }

        /// <summary>
        /// Appends a service need to the current collection parent without pushing it; the service
        /// type's code list comes from the caller.
        /// </summary>
        public void AddTjenesteBehov(string iPlosTjenestetype,
            string iPlosTjenestetypeKodeverk,
            string betegnelseTjeneste,
            string vedInstitusjon,
            string beskrivelseAvTjeneste,
            string antallEnheterOnsket,
            string enhet
            )
        {
            ITjenesteBehovCollectionParent parent = GetTarget<ITjenesteBehovCollectionParent>();
            if (parent.TjenesteBehovCollection == null)
                parent.TjenesteBehovCollection = new TjenesteBehovCollection();
            TjenesteBehov target = new TjenesteBehov();
            target.__IPLOStjenestetype = GetCV(iPlosTjenestetypeKodeverk, iPlosTjenestetype);
            target.__BetegnelseTjeneste = betegnelseTjeneste;
            target.__VedInstitusjon = vedInstitusjon;
            target.__BeskrivelseAvTjeneste = beskrivelseAvTjeneste;
            // The count is parsed by ParseDouble and marked present only for a non-null string.
            if (antallEnheterOnsket != null)
            {
                target.__AntallEnheterOnsket = ParseDouble(antallEnheterOnsket);
                target.__AntallEnheterOnsketSpecified = true;
            }
            target.__Enhet = enhet;
            parent.TjenesteBehovCollection.Add(target);
        }
        #endregion

        #region KontrollTime
        /// <summary>
        /// Step-out-then-advance walk over the InfoKontrolltime collection of a
        /// TverrfagligEpikrise.
        /// </summary>
        public bool TargetNextInfoKontrolltime()
        {
            StepOutIfCurrentTargetTypeOf<InfoKontrolltime>();
            TverrfagligEpikrise parent = GetTarget<TverrfagligEpikrise>();
            IEnumerator en = parent.InfoKontrolltimeEnum;
            return TargetNext(parent.__InfoKontrolltimeCollection, ref en);
        }

        /// <summary>
        /// Uses the same enumerator property as TargetNextInfoKontrolltime but does not push; it
        /// reports only which of the two child elements the next entry has.
        /// </summary>
        public bool GetNextInfoKontrolltime(out bool hasInformasjonOmTime, out bool hasKontrolltimeBestilt)
        {
            hasKontrolltimeBestilt = default(bool);
            hasInformasjonOmTime = default(bool);

            TverrfagligEpikrise parent = GetTarget<TverrfagligEpikrise>();
            IEnumerator en = parent.InfoKontrolltimeEnum;
            InfoKontrolltime target = GetNext<InfoKontrolltime>(parent.__InfoKontrolltimeCollection, ref en);
            if (target != null)
            {
                hasKontrolltimeBestilt = target.__KontrolltimeBestill != null;
                hasInformasjonOmTime = target.__InformasjonOmTime != null;
            }
            return target != null;
        }
        #endregion

        #region InformasjonOmTime
        /// <summary>
        /// Reads the appointment details of the current InfoKontrolltime; InformasjonOmTime must
        /// exist, while the informed flags default to false when InformertOm is absent.
        /// </summary>
        public void GetInformasjonOmTime(out bool bestiltKontrolltime,
            out DateTime? tidspunktTime,
            out string varighet,
            out string stedTime,
            out bool pasientInformert,
            out bool parorendeInformert)
        {
            parorendeInformert = pasientInformert = default(bool);

            InfoKontrolltime target = GetTarget<InfoKontrolltime>();
            InformasjonOmTime io = target.__InformasjonOmTime;
            bestiltKontrolltime = io.__BestiltKontrolltime;
            tidspunktTime = io.__TidspunktTime;
            varighet = io.__Varighet;
            stedTime = io.__StedTime;
            InformertOm tid = io.__InformertOm;
            if (tid != null)
            {
                pasientInformert = tid.__PasientInformert;
                parorendeInformert = tid.__ParorendeInformert;
            }
        }

        /// <summary>
        /// Replaces the appointment details on the current InfoKontrolltime. An InformertOm is
        /// always created with both flags marked present, so a later read always finds it.
        /// </summary>
        public void AddInformasjonOmTime(bool bestiltKontrolltime,
            DateTime? tidspunktTime,
            string varighet,
            string stedTime,
            bool pasientInformert,
            bool parorendeInformert)
        {
            InformasjonOmTime io = new InformasjonOmTime();
            io.__BestiltKontrolltime = bestiltKontrolltime;
            io.__BestiltKontrolltimeSpecified = true;
            if (tidspunktTime != null)
            {
                io.__TidspunktTime = tidspunktTime.Value;
                io.__TidspunktTimeSpecified = true;
            }
            io.__Varighet = varighet;
            io.__StedTime = stedTime;
            InformertOm tid = new InformertOm();
            tid.__ParorendeInformert = parorendeInformert;
            tid.__ParorendeInformertSpecified = true;
            tid.__PasientInformert = pasientInformert;
            tid.__PasientInformertSpecified = true;
            io.__InformertOm = tid;
            InfoKontrolltime target = GetTarget<InfoKontrolltime>();
            target.__InformasjonOmTime = io;
        }
        #endregion

        #region TilknyttetEnhet
        /// <summary>
        /// Step-out-then-advance walk over the TilknyttetEnhet collection.
        /// </summary>
        public bool TargetNextTilknyttetEnhet()
        {
            StepOutIfCurrentTargetTypeOf<TilknyttetEnhet>();
            ITilknyttetEnhetCollectionParent parent =
                GetTarget<ITilknyttetEnhetCollectionParent>();
            IEnumerator en = parent.TilknyttetEnhetEnum;
            return TargetNext(parent.TilknyttetEnhetCollection, ref en);
        }

        /// <summary>
        /// Reads the remark of the TilknyttetEnhet on top of the stack.
        /// </summary>
        public void GetTilknyttetEnhet(out string merknad)
        {
            TilknyttetEnhet target = GetTarget<TilknyttetEnhet>();
            merknad = target.__Merknad;
        }

        /// <summary>
        /// Appends and pushes a TilknyttetEnhet with only its remark set, creating the collection
        /// on first use.
        /// </summary>
        public void AddTilknyttetEnhetTarget(string merknad)
        {
            ITilknyttetEnhetCollectionParent parent =
                GetTarget<ITilknyttetEnhetCollectionParent>();
            TilknyttetEnhet target = new TilknyttetEnhet();

            target.__Merknad = merknad;

            if (parent.TilknyttetEnhetCollection == null)
                parent.TilknyttetEnhetCollection = new TilknyttetEnhetCollection();

            parent.TilknyttetEnhetCollection.Add(target);
            PushTarget(target);
        }
        #endregion

        #region TypeInnholdIMelding
        /// <summary>
        /// Returns false with null outputs when the current parent has no TypeInnholdIMelding.
        /// </summary>
        public bool GetTypeInnholdIMelding(out string typeInnhold,
            out string typeInnholdKodeverk,
            out string merknad
            )
        {
            ITypeInnholdIMeldingParent parent =
                GetTarget<ITypeInnholdIMeldingParent>();
            if (parent.TypeInnholdIMelding == null)
            {
                typeInnhold = typeInnholdKodeverk = merknad = null;
                return false;
            }
            GetCV(parent.TypeInnholdIMelding.__TypeInnhold, out typeInnhold, out typeInnholdKodeverk);
            merknad = parent.TypeInnholdIMelding.__Merknad;
            return true;
        }

        /// <summary>
        /// Replaces the element on the current parent, then sets its fields by reading it back
        /// through the parent's property; the code list comes from the caller.
        /// </summary>
        public void AddTypeInnholdIMelding(string typeInnhold,
            string typeInnholdKodeverk,
            string merknad
            )
        {
            ITypeInnholdIMeldingParent parent =
                GetTarget<ITypeInnholdIMeldingParent>();

            parent.TypeInnholdIMelding = new TypeInnholdIMelding();

            parent.TypeInnholdIMelding.__TypeInnhold = GetCV(typeInnholdKodeverk, typeInnhold);

            parent.TypeInnholdIMelding.__Merknad = merknad;
        }
        #endregion

        #region InfoIPLOSrelevantInformasjon
        /// <summary>
        /// Pushes the InfoIPLOSrelevantInformasjon of the current OverforingMedisinskeOpplysninger
        /// and returns PushTarget's result.
        /// </summary>
        public bool TargetInfoIPLOSrelevantInformasjon()
        {
            OverforingMedisinskeOpplysninger mtarget = GetTarget<OverforingMedisinskeOpplysninger>();
            InfoIPLOSrelevantInformasjon target = mtarget.__InfoIPLOSrelevantInformasjon;
            return PushTarget(target);
        }

        /// <summary>
        /// Replaces and pushes the element, which the TidsperiodeDiagnose methods need as their
        /// parent.
        /// </summary>
        public void AddInfoIPLOSrelevantInformasjonTarget()
        {
            OverforingMedisinskeOpplysninger mtarget = GetTarget<OverforingMedisinskeOpplysninger>();
            mtarget.__InfoIPLOSrelevantInformasjon = new InfoIPLOSrelevantInformasjon();
            PushTarget(mtarget.__InfoIPLOSrelevantInformasjon);
        }
        #endregion

        #region TidsfestetHendelse
        /// <summary>
        /// Pushes the single TidsfestetHendelse of the current parent and returns PushTarget's
        /// result.
        /// </summary>
        public bool TargetTidsfestetHendelse()
        {
            ITidsfestetHendelseParent parent = GetTarget<ITidsfestetHendelseParent>();
            TidsfestetHendelse target = parent.TidsfestetHendelse;
            return PushTarget(target);
        }

        /// <summary>
        /// Step-out-then-advance walk over the TidsfestetHendelse collection.
        /// </summary>
        public bool TargetNextTidsfestetHendelse()
        {
            StepOutIfCurrentTargetTypeOf<TidsfestetHendelse>();
            ITidsfestetHendelseCollectionParent parent =
                GetTarget<ITidsfestetHendelseCollectionParent>();
            IEnumerator en = parent.TidsfestetHendelseEnum;
            return TargetNext(parent.TidsfestetHendelseCollection, ref en);
        }
        #endregion

        #region MedisinskDiagnose
        /// <summary>
        /// Same walk as the other TargetNext methods, but the result is dropped, so this call does
        /// not tell the caller whether a diagnosis was reached.
        /// </summary>
        public void TargetNextMedisinskDiagnose()
        {
            StepOutIfCurrentTargetTypeOf<MedisinskDiagnose>();
            IMedisinskDiagnoseCollectionParent parent =
                GetTarget<IMedisinskDiagnoseCollectionParent>();
            IEnumerator en = parent.MedisinskDiagnoseEnum;
            TargetNext(parent.MedisinskDiagnoseCollection, ref en);
        }
        #endregion

        #region AnbefaltVidereTiltak
        /// <summary>
        /// Appends and pushes a new AnbefaltVidereTiltak on the current Sykepleierdokumentasjon,
        /// creating the collection on first use.
        /// </summary>
        public void AddAnbefaltVidereTiltakTarget()
        {
            Sykepleierdokumentasjon parent = GetTarget<Sykepleierdokumentasjon>();

            if (parent.__AnbefaltVidereTiltakCollection == null)
                parent.__AnbefaltVidereTiltakCollection = new AnbefaltVidereTiltakCollection();

            AnbefaltVidereTiltak target = new AnbefaltVidereTiltak();
            parent.__AnbefaltVidereTiltakCollection.Add(target);
            PushTarget(target);
        }
        #endregion

        #region Medisinskfaglige opplysninger
        /// <summary>
        /// Replaces and pushes MedisinskfagligeOpplysninger so blood type and earlier illnesses can
        /// be added to it.
        /// </summary>
        public void AddMedisinskfagligeOpplysningerTarget()
        {
            IMedisinskfagligeOpplysningerParent parent = GetTarget<IMedisinskfagligeOpplysningerParent>();
            MedisinskfagligeOpplysninger target = new MedisinskfagligeOpplysninger();
            parent.MedisinskfagligeOpplysninger = target;
            PushTarget(target);
        }
        #endregion

        /// <summary>
        /// Forwards to the Cave helper and returns its string result.
        /// </summary>
        public string AddCaveTarget()
        { return EpjCaveHandler.AddCaveTarget(); }

        #region Legemidler
        /// <summary>
        /// Medication list methods forward to the medication helper, returning its results
        /// unchanged.
        /// </summary>
        public void TargetLegemidler()
        {EpjLegemiddelHandler.TargetLegemidler(); }

        public string AddLegemidlerTarget()
        { return EpjLegemiddelHandler.AddLegemidlerTarget(); }

        public bool TargetLegemiddelinfo()
        { return EpjLegemiddelHandler.TargetLegemiddelinfo(); }

        public bool TargetNextLegemiddelinfo()
        { return EpjLegemiddelHandler.TargetNextLegemiddelinfo(); }

        public void TargetForenkletForskrivning()
        { EpjLegemiddelHandler.TargetForenkletForskrivning(); }

        public string AddLegemiddelinfoTarget()
        { return EpjLegemiddelHandler.AddLegemiddelinfoTarget(); }

        public void GetForenkletForskrivning(out string statusTilForskrivningen, out string inngaarIMultidose, out string reseptId, out string merknad)
        {
            EpjLegemiddelHandler.GetForenkletForskrivning(out statusTilForskrivningen, out inngaarIMultidose, out reseptId, out merknad);
        }

        public void AddForenkletForskrivningTarget(string statusTilForskrivningen, string inngaarIMultidose, string reseptId, string merknad)
        {
            EpjLegemiddelHandler.AddForenkletForskrivningTarget(statusTilForskrivningen, inngaarIMultidose, reseptId, merknad);
        }

        public bool GetForskrivningsinfo(out string bruksomradeTekst, out string dosVeiledEnkel, out string nr, out string navn, out string generiskNavn,
                                 out string atc, out string legemiddelform, out string styrkeValue, out string styrkeUnit, out string bruk,
                                 out DateTime? doseringStarttidspunkt, out DateTime? doseringSluttidspunkt, out bool skalIkkeTasSammenMedAnnetLegemiddel)
        {
            return EpjLegemiddelHandler.GetForskrivningsinfo(out bruksomradeTekst, out dosVeiledEnkel, out nr, out navn, out generiskNavn,
                                 out atc, out legemiddelform, out styrkeValue, out styrkeUnit, out bruk,
                                 out doseringStarttidspunkt, out doseringSluttidspunkt, out skalIkkeTasSammenMedAnnetLegemiddel);
        }

        /// <summary>
        /// ATC code and its display name are passed separately here, while GetForskrivningsinfo
        /// returns a single atc value.
        /// </summary>
        public void AddForskrivningsinfo(string bruksomradeTekst, string dosVeiledEnkel, string nr, string navn, string generiskNavn,
                             string atcKode, string atcDN, string legemiddelform, string styrkeValue, string styrkeUnit, string bruk,
                             DateTime? doseringStarttidspunkt, DateTime? doseringSluttidspunkt, bool skalIkkeTasSammenMedAnnetLegemiddel)
        {
            EpjLegemiddelHandler.AddForskrivningsinfo(bruksomradeTekst, dosVeiledEnkel, nr, navn, generiskNavn,
                             atcKode, atcDN, legemiddelform, styrkeValue, styrkeUnit, bruk,
                             doseringStarttidspunkt, doseringSluttidspunkt, skalIkkeTasSammenMedAnnetLegemiddel);

        }
        #endregion

        #region Periodisering av utført hjemmetjenestetid OpplysningerAvBetydningForTjenestetildelingen
        /// <summary>
        /// Pushes the interpreter-need element of the current AssistertKommunikasjon and returns
        /// PushTarget's result.
        /// </summary>
        public bool TargetPersonTolkebehov()
        {
            AssistertKommunikasjon mtarget = GetTarget<AssistertKommunikasjon>();
            return PushTarget(mtarget.__PersonTolkebehov);
        }
        #endregion

        #region AssistertKommunikasjon
        /// <summary>
        /// Pushes the preferred-interpreter element of the current AssistertKommunikasjon and
        /// returns PushTarget's result.
        /// </summary>
        public bool TargetPreferertTolk()
        {
            AssistertKommunikasjon mtarget = GetTarget<AssistertKommunikasjon>();
            return PushTarget(mtarget.__PreferertTolk);
        }
        #endregion

        #region InfoReservasjon
        /// <summary>
        /// Pushes who put forward the current ReservasjonOnske.
        /// </summary>
        public bool TargetFramsattAv()
        {
            ReservasjonOnske mtarget = GetTarget<ReservasjonOnske>();
            return PushTarget(mtarget.__FramsattAv);
        }

        /// <summary>
        /// Pushes who withdrew the current ReservasjonOnske.
        /// </summary>
        public bool TargetTrukketTilbakeAv()
        {
            ReservasjonOnske mtarget = GetTarget<ReservasjonOnske>();
            return PushTarget(mtarget.__TrukketTilbakeAv);
        }
        #endregion

        #region InfoIPLOSrelevantInformasjon
        /// <summary>
        /// Step-out-then-advance walk over the periods of the current InfoIPLOSrelevantInformasjon.
        /// </summary>
        public bool TargetNextTidsperiodeDiagnose()
        {
            StepOutIfCurrentTargetTypeOf<TidsperiodeDiagnose>();
            InfoIPLOSrelevantInformasjon parent = GetTarget<InfoIPLOSrelevantInformasjon>();
            IEnumerator en = parent.TidsperiodeDiagnoseEnum;
            return TargetNext(parent.__TidsperiodeDiagnoseCollection, ref en);
        }

        /// <summary>
        /// Appends and pushes a TidsperiodeDiagnose so AddMedisinskDiagnose and
        /// GetMedisinskDiagnose work on it. The start date is always marked present.
        /// </summary>
        public void AddTidsperiodeDiagnoseTarget(DateTime startdatoDiagnose, DateTime? sluttdatoDiagnose)
        {
            TidsperiodeDiagnose target = new TidsperiodeDiagnose();
            target.__StartdatoDiagnose = startdatoDiagnose;
            target.__StartdatoDiagnoseSpecified = true;
            // With no end date the field gets default(DateTime) and stays unmarked; for example a
            // null end here makes GetTidsperiodeDiagnose return null for it.
            target.__SluttdatoDiagnose = sluttdatoDiagnose != null ? sluttdatoDiagnose.Value : default(DateTime);
            target.__SluttdatoDiagnoseSpecified = sluttdatoDiagnose != null;
            InfoIPLOSrelevantInformasjon parent = GetTarget<InfoIPLOSrelevantInformasjon>();
            CollectionHelper.InitCollection<TidsperiodeDiagnoseCollection>(ref parent.__TidsperiodeDiagnoseCollection);
            parent.__TidsperiodeDiagnoseCollection.Add(target);
            PushTarget(target);
        }

        /// <summary>
        /// Reads the period on top of the stack; the end date is null unless marked present.
        /// </summary>
        public void GetTidsperiodeDiagnose(out DateTime startdatoDiagnose, out DateTime? sluttdatoDiagnose)
        {
            TidsperiodeDiagnose target = GetTarget<TidsperiodeDiagnose>();
            startdatoDiagnose = target.__StartdatoDiagnose;
            sluttdatoDiagnose = target.__SluttdatoDiagnoseSpecified ? target.__SluttdatoDiagnose : default(DateTime?);
        }
        #endregion

        #region InnholdKonsultasjon
        /// <summary>
        /// Reads InnholdKonsultasjon from the current Konsultasjon; the element must exist.
        /// </summary>
        public void GetInnholdKonsultasjon(out string typeInnholdKonsultasjon,
            out string merknad)
        {
            Konsultasjon mtarget = GetTarget<Konsultasjon>();
            InnholdKonsultasjon target = mtarget.__InnholdKonsultasjon;
            typeInnholdKonsultasjon = GetCSValue(target.__TypeInnholdKonsultasjon);
            merknad = target.__Merknad;
        }

        /// <summary>
        /// Replaces the consultation content on the current Konsultasjon, with its type coded
        /// against 9137; nothing is pushed.
        /// </summary>
        public void AddInnholdKonsultasjon(string typeInnholdKonsultasjon,
            string merknad)
        {
            Konsultasjon mtarget = GetTarget<Konsultasjon>();
            InnholdKonsultasjon target = new InnholdKonsultasjon();
            target.__TypeInnholdKonsultasjon = GetCS(MessageCode.KithCode.code_9137_TypeInnholdKonsultasjonsmelding, typeInnholdKonsultasjon);
            target.__Merknad = merknad;
            mtarget.__InnholdKonsultasjon = target;
        }
        #endregion

        #region InformasjonOmTentativTime
        /// <summary>
        /// Reads the tentative appointment on top of the stack, as pushed by
        /// AddInformasjonOmTentativTime; the informed flags default to false without InformertOm.
        /// </summary>
        public void GetInformasjonOmTentativTime(out string tentativtTidspunktTime,
            out string stedTime,
            out string merknad,
            out bool pasientInformert,
            out bool parorendeInformert)
        {
            parorendeInformert = pasientInformert = default(bool);

            InformasjonOmTentativTime target = GetTarget<InformasjonOmTentativTime>();
            tentativtTidspunktTime = target.__TentativtTidspunktTime;
            stedTime = target.__StedTime;
            merknad = target.__Merknad;
            InformertOm tid = target.__InformertOm;
            if (tid != null)
            {
                pasientInformert = tid.__PasientInformert;
                parorendeInformert = tid.__ParorendeInformert;
            }
        }

        /// <summary>
        /// Replaces the tentative appointment on the current InfoKontrolltime and pushes it.
        /// InformertOm is always created with both flags marked present.
        /// </summary>
        public void AddInformasjonOmTentativTime(string tentativtTidspunktTime,
            string stedTime,
            string merknad,
            bool pasientInformert,
            bool parorendeInformert)
        {
            InfoKontrolltime ikt = GetTarget<InfoKontrolltime>();
            InformasjonOmTentativTime io = new InformasjonOmTentativTime();
            io.__TentativtTidspunktTime = tentativtTidspunktTime;
            io.__StedTime = stedTime;
            io.__Merknad = merknad;
            InformertOm tid = new InformertOm();
            tid.__ParorendeInformert = parorendeInformert;
            tid.__ParorendeInformertSpecified = true;
            tid.__PasientInformert = pasientInformert;
            tid.__PasientInformertSpecified = true;
            io.__InformertOm = tid;
            ikt.__InformasjonOmTentativTime = io;
            PushTarget(io);
        }
        #endregion
    }
}
