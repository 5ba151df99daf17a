using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.XPath;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MessageCodes;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14
{
    /// <summary>
    /// Base class for both sending and receiving messages 
    /// </summary>
    public abstract  class PoV14meldingHandlerBase
        : MessageHandler, IPomeldingHandlerBase, IEPJJournalnotatMessage, IEPJLegemiddelMessage, ICommonMessage 
    {
        /// <summary>
        /// Supplied by each concrete handler; no member of this base class reads it.
        /// </summary>
        public abstract MessageType MessageType { get; }
        /// <summary>
        /// Supplied by each concrete handler next to MessageType; no member of this base class
        /// reads it.
        /// </summary>
        public abstract MessageVersion MessageVersion { get; }


        #region Handler cache
        /// <summary>
        /// Backing field for EpjMessageHandler, which serves only the meta-info methods. It holds
        /// its own EPJLegemiddelHandler instance, separate from _epjLegemiddelHandler, so the two
        /// are created and given TargetStack independently.
        /// </summary>
        private EPJLegemiddelHandler _epjMessageHandler = null;
       /// <summary>
       /// Backing field for EpjLegemiddelHandler, which serves the medication methods. It stays
       /// null until that property is first read.
       /// </summary>
       private EPJLegemiddelHandler _epjLegemiddelHandler = null;
        /// <summary>
        /// Backing field for EpjJournalnotatHandler, which serves the journal-text and note
        /// methods. It stays null until first use.
        /// </summary>
        private  EPJJournalnotatHandler _epjJournalnotatHandler = null;
        /// <summary>
        /// Backing field for EpjCaveHandler, which serves the allergy and cave methods. It stays
        /// null until first use.
        /// </summary>
        private EPJCaveHandler _epjCaveHandler = null;
       #endregion

        #region Protected targeting helpers
        /// <summary>
        /// Lazily creates the handler used by GetMetaInfo and the AddMetaInfo overloads. It is
        /// exposed only as IEPJMessageHandler, so only members of that interface can be reached
        /// through it.
        /// </summary>
        private IEPJMessageHandler EpjMessageHandler
        {
            get
            {
                // The first read creates the handler. Later reads return the same instance, so any
                // state it keeps carries over between meta-info calls.
                if (_epjMessageHandler == null)
                {
                    _epjMessageHandler = new EPJLegemiddelHandler();
                    // TargetStack is assigned right after construction and before the instance is
                    // returned, so no delegated call runs on a handler that has not received this
                    // handler's TargetStack.
                    _epjMessageHandler.TargetStack = this.TargetStack;
                }
                return _epjMessageHandler;
            }
        }

        /// <summary>
        /// Lazily creates the EPJLegemiddelHandler behind every medication method in this class,
        /// from TargetLegemidler through AddForskrivningsinfo. The same instance serves all of them
        /// once it exists.
        /// </summary>
        private EPJLegemiddelHandler EpjLegemiddelHandler
        {
            get
            {
                if (_epjLegemiddelHandler == null)
                {
                    _epjLegemiddelHandler = new EPJLegemiddelHandler();
                    // It is assigned at creation only. If this class later replaced its
                    // TargetStack, the cached handler would still hold the value it received here.
                    _epjLegemiddelHandler.TargetStack = this.TargetStack;
                }
                return _epjLegemiddelHandler;
            }
        }

        /// <summary>
        /// Lazily creates the EPJCaveHandler behind the cave, allergy and stikkord methods. The
        /// same instance serves all of them after the first use.
        /// </summary>
        private EPJCaveHandler EpjCaveHandler
        {
            get
            {
                if (_epjCaveHandler == null)
                {
                    _epjCaveHandler = new EPJCaveHandler();
                    // Given this handler's TargetStack before first use, as the other cached
                    // handlers are.
                    _epjCaveHandler.TargetStack = this.TargetStack;
                }
                return _epjCaveHandler;
            }
        }
        /// <summary>
        /// Lazily creates the EPJJournalnotatHandler behind the journal-text and note methods. The
        /// same instance serves all of them after the first use.
        /// </summary>
        private EPJJournalnotatHandler EpjJournalnotatHandler
        {
            get
            {
                if (_epjJournalnotatHandler == null)
                {
                    _epjJournalnotatHandler = new EPJJournalnotatHandler();
                    // Given this handler's TargetStack before first use, as the other cached
                    // handlers are.
                    _epjJournalnotatHandler.TargetStack = this.TargetStack;
                }
                return _epjJournalnotatHandler;
            }
        }
        #endregion
        #region Xslt resource name

        /// <summary>
        /// Gives the base MessageHandler the name of the XSLT resource for this message version.
        /// The name is returned as a fixed string, and no lookup or check happens here.
        /// </summary>
        protected override string XsltResourceName()
        {
            return "v1._4.PLO2html.xsl";
        }

        #endregion
        #region Serialisation overrides, namespaces, schema uri, etc.
        /// <summary>
        /// Builds a new list on every call with three prefix/URI pairs, for kith, fk1 and po, added
        /// in that order. The key is the prefix and the value is the namespace URI, even though the
        /// inline type comments call the value a resource name.
        /// </summary>
        protected override List<KeyValuePair<string, string>> ExtraNamespaces()
        {
            List<KeyValuePair<string/*namespace*/, string/*uri resourcename*/>> namespaces 
                 = new List<KeyValuePair<string/*namespace*/, string/*uri resourcename*/>>();

            namespaces.Add(new KeyValuePair<string/*namespace*/, string/*uri resourcename*/>("kith",
                "http://www.kith.no/xmlstds"));
            namespaces.Add(new KeyValuePair<string/*namespace*/, string/*uri resourcename*/>("fk1",
                "http://www.kith.no/xmlstds/felleskomponent1"));
            namespaces.Add(new KeyValuePair<string/*namespace*/, string/*uri resourcename*/>("po",
                "http://www.kith.no/xmlstds/po/poKomponent/2007-05-31"));

            return namespaces;
        }
        #endregion

        /// <summary>
        /// Checks the message by serializing it with validation switched on. Anything
        /// SerializeMessage returns is discarded, so a caller learns of a problem only through what
        /// that call does on its own, not from this method.
        /// </summary>
        public void Validate()
        {
            // Serialize with validation
            SerializeMessage(true);
        }

        #region <informasjonOmForsendelsen>
        /// <summary>
        /// Moves to the forwarding-information element held by the current
        /// IInformasjonOmForsendelsenParent. Unlike most Target methods here it returns nothing, so
        /// the result of PushTarget is not passed back and the child is pushed without a null
        /// check.
        /// </summary>
        public void TargetInformasjonOmForsendelsen()
        {
            IInformasjonOmForsendelsenParent parent = this.GetTarget<IInformasjonOmForsendelsenParent>();
            PushTarget(parent.InformasjonOmForsendelsen);
        }

        /// <summary>
        /// Reads the forwarding-information element that must be the current target.
        /// has_Foresporsel reports whether a Foresporsel child exists, so a caller can check it
        /// before GetForesporsel, which throws when that child is missing.
        /// </summary>
        public void GetInformasjonOmForsendelsen(out string forsendelsesstatus, out bool? forbeholdOmVideresending, out bool? svarPaaForesporsel, out bool has_Foresporsel)
        {
            InformasjonOmForsendelsen o = GetTarget<InformasjonOmForsendelsen>();
            // An unset Specified flag gives null whatever bool is stored. For example, a stored
            // false with __ForbeholdOmVideresendingSpecified also false comes back as null, not
            // false.
            forbeholdOmVideresending = o.__ForbeholdOmVideresendingSpecified ? o.__ForbeholdOmVideresending : (bool?)null;
            svarPaaForesporsel = o.__SvarPaaForesporselSpecified ? o.__SvarPaaForesporsel : (bool?)null;
            // Only the code value of the status CS is returned. Its code system is not passed
            // back.
            forsendelsesstatus = GetCSValue(o.__Forsendelsesstatus);
            has_Foresporsel = o.__Foresporsel != null;
        }

        /// <summary>
        /// Creates a new forwarding-information element under the current parent and replaces any
        /// element already held there. It then pushes the new element so AddForesporsel, which asks
        /// GetTarget for this type, can fill in the request next.
        /// </summary>
        public void AddInformasjonOmForsendelsen(string forsendelsesstatus, bool? forbeholdOmVideresending,
            bool? svarPaaForesporsel)
        {
            IInformasjonOmForsendelsenParent parent = this.GetTarget<IInformasjonOmForsendelsenParent>();

            InformasjonOmForsendelsen i = new InformasjonOmForsendelsen();
            // The status is coded against code_7309_tjenestetype.
            CS forsendelse = GetCS(MessageCode.KithCode.code_7309_tjenestetype,forsendelsesstatus);

            i.__Forsendelsesstatus = forsendelse;
            // A null argument leaves both the value and its Specified flag untouched.
            // GetInformasjonOmForsendelsen then returns null for it, so null passes through a
            // write and a read unchanged.
            if (forbeholdOmVideresending != null)
            {
                i.__ForbeholdOmVideresending = (bool)forbeholdOmVideresending;
                i.__ForbeholdOmVideresendingSpecified = true;
            }
            if (svarPaaForesporsel != null)
            {
                i.__SvarPaaForesporsel = (bool)svarPaaForesporsel;
                i.__SvarPaaForesporselSpecified = true;
            }
            // Add informasjonOmForsendelsen to parent
            parent.InformasjonOmForsendelsen = i;
            // Without this push, a following AddForesporsel or GetInformasjonOmForsendelsen would
            // not find this element as its target.
            PushTarget(i);


        }

       
        /// <summary>
        /// Reads the request under the current forwarding-information element. Every out value
        /// comes from that one Foresporsel. The purpose is returned as both value and code system,
        /// so a caller can pass the pair back to AddForesporsel unchanged.
        /// </summary>
        public void GetForesporsel(out string typeForesp, out string formaal, out string formaalKodeverk, out string hastegrad, out string typeJournalinfo, out string sporsmal, out string begrunnelse, out DateTime? fraDato, out DateTime? tilDato, out string refDokIdForesp)
        {
            InformasjonOmForsendelsen inf = GetTarget<InformasjonOmForsendelsen>();
            Foresporsel fs = inf.__Foresporsel;
            // A missing request is treated as a broken message, not as an empty result: the method
            // throws instead of returning nulls.
            if (fs == null)
                throw new MandatoryTagMissingException("Forsendelsen");

            typeForesp = GetCVValue(fs.__TypeForesp);
            formaal = GetCVValue(fs.__Formaal);
            // Read from the same CV as formaal, so the code and its code system always come from
            // one element.
            formaalKodeverk = GetCVKodeverk(fs.__Formaal);
            hastegrad = GetCSValue( fs.__Hastegrad);
            typeJournalinfo = GetCVValue( fs.__TypeJournalinfo);
            sporsmal = fs.Sporsmal;
            begrunnelse = fs.Begrunnelse;
            // Each date is null when its Specified flag is unset, matching how AddForesporsel
            // stores a null date.
            fraDato = fs.__FraDatoSpecified ? fs.__FraDato : (DateTime?)null;
            tilDato = fs.__TilDatoSpecified ? fs.__TilDato : (DateTime?)null;
            refDokIdForesp = fs.RefDokIdForesp;
        }

        /// <summary>
        /// Puts a new request on the current forwarding-information element and replaces any
        /// existing one. The request is not pushed, so the current target stays on the forwarding
        /// information.
        /// </summary>
        public void AddForesporsel(string typeForesp, string formaal, string formaalKodeverk, string hastegrad, string typeJournalinfo, string sporsmal, string begrunnelse, DateTime? fraDato, DateTime? tilDato, string refDokIdForesp)
        {
            InformasjonOmForsendelsen inf = GetTarget<InformasjonOmForsendelsen>();
            Foresporsel fs = new Foresporsel();
            // The request type, urgency and journal category each use their own fixed code table.
            // Only the purpose takes its code system from the caller.
            fs.__TypeForesp = GetCV(MessageCode.KithCode.code_9152_StandardiserteSporsmalVedrorendePasientsamhandling,typeForesp);
            // The purpose CV is built by hand: V gets the code and S gets formaalKodeverk, with no
            // fixed table and no helper call.
            fs.__Formaal = new CV();
            fs.__Formaal.__V = formaal;
            fs.__Formaal.__S = formaalKodeverk;
            fs.__Hastegrad = GetCS(MessageCode.KithCode.code_9067_HastegradForASvarePaForesporsel, hastegrad);
            fs.__TypeJournalinfo = GetCV(MessageCode.KithCode.code_9066_KategoriIJournalInformasjon,typeJournalinfo);
            fs.Sporsmal = sporsmal;
            fs.Begrunnelse = begrunnelse;
            // A null date leaves its Specified flag false, which GetForesporsel reads back as
            // null.
            if (fraDato != null)
            {
                fs.__FraDato = (DateTime)fraDato;
                fs.__FraDatoSpecified = true;
            }
            if (tilDato != null)
            {
                fs.__TilDato = (DateTime)tilDato;
                fs.__TilDatoSpecified = true;
            }
            fs.RefDokIdForesp = refDokIdForesp;
            // Assigned last, after every field is set, so the parent never holds a half-filled
            // request.
            inf.__Foresporsel = fs;
        }

        #endregion
        #region <tilleggsopplysningPasient>
        /// <summary>
        /// Reads the extra patient information from the current parent. It returns false when the
        /// parent has none, and in that case every out value stays null.
        /// </summary>
        public bool GetTilleggsopplysningPasient(out string sivilStatus, out bool? borAlene,out string sprak)
        {
            // The out values are set first because the early return must still leave each of them
            // assigned.
            sprak = null;
            borAlene = null;
            sivilStatus = null;
           ITilleggsopplysningPasientParent parent = this.GetTarget<ITilleggsopplysningPasientParent>();
           TilleggsopplysningPasient tp = parent.TilleggsopplysningPasient;
           if (tp == null)
               return false;          
           
            // Marital status and language come back as code values only, without their code
            // systems.
            sivilStatus = GetCSValue(tp.__SivilStatus);
            borAlene = tp.__BorAlene;
            sprak = GetCSValue(tp.__Sprak);
            return true;
        }

        /// <summary>
        /// Builds the extra patient information and puts it on the current parent, replacing any
        /// earlier one. It is not pushed, so the target stays on the parent.
        /// </summary>
        public void AddTilleggsopplysningPasient(string sivilStatus, bool? borAlene, string sprak)
        {
            ITilleggsopplysningPasientParent parent = this.GetTarget<ITilleggsopplysningPasientParent>();
            TilleggsopplysningPasient tp = new TilleggsopplysningPasient();
            // Marital status is coded against code_8724_JuridiskSivilstatus and language against
            // code_3303_Spraak.
            tp.__SivilStatus = GetCS(MessageCode.KithCode.code_8724_JuridiskSivilstatus,sivilStatus);
            // A null borAlene leaves both the value and its Specified flag unset.
            if (borAlene != null)
            {
                tp.__BorAlene = (bool)borAlene;
                tp.__BorAleneSpecified = true;
            }

            tp.__Sprak = GetCS(MessageCode.KithCode.code_3303_Spraak, sprak);

            parent.TilleggsopplysningPasient = tp;
        }
        #endregion
        #region <parorendeForesatt>

        /// <summary>
        /// Moves to the next relative or guardian. The call first steps out of a ParorendeForesatt
        /// that is the current target, so GetTarget finds the collection parent again instead of
        /// failing on the previous item. The bool from TargetNext is returned unchanged.
        /// </summary>
        public bool TargetNextParorendeForesatt()
        {
            this.StepOutIfCurrentTargetTypeOf<ParorendeForesatt>();
            IParorendeForesattCollectionParent parent =
                this.GetTarget<IParorendeForesattCollectionParent>();
            // The enumerator comes from the parent's property and goes to TargetNext by ref, so
            // whatever TargetNext leaves in it stays in this local.
            IEnumerator enumerator = parent.ParorendeForesattCollectionEnum;
            return TargetNext(parent.ParorendeForesattCollection, ref enumerator);
        }

        /// <summary>
        /// Reads the relative or guardian that must be the current target. Kinship and care role
        /// come back as code values only.
        /// </summary>
        public void GetParorendeForesatt(out string slektskap, out string omsorgsfunksjon, out string merknad)
        {
            ParorendeForesatt f = GetTarget<ParorendeForesatt>();
            slektskap = GetCSValue(f.__Slektskap);
            omsorgsfunksjon = GetCSValue(f.__Omsorgsfunksjon);
            merknad = f.__Merknad;
        }

        /// <summary>
        /// Appends a relative or guardian to the current collection parent and pushes it. Items are
        /// kept in call order, so three calls give a list of three in that order.
        /// </summary>
        public void AddParorendeForesatt(string slektskap, string omsorgsfunksjon, string merknad)
        {
            IParorendeForesattCollectionParent parent = GetTarget<IParorendeForesattCollectionParent>();
            ParorendeForesatt f = new ParorendeForesatt();
            // Kinship is coded against code_9033_Slektskap and care role against
            // code_9050_Omsorgsfunksjon.
            f.__Slektskap = GetCS(MessageCode.KithCode.code_9033_Slektskap, slektskap);
            f.__Omsorgsfunksjon = GetCS(MessageCode.KithCode.code_9050_Omsorgsfunksjon, omsorgsfunksjon);
            f.__Merknad = merknad;

            // The list is created on the first add. Later adds reuse it, so earlier items are
            // never replaced.
            if (parent.ParorendeForesattCollection == null)
            {
                parent.ParorendeForesattCollection = new ArrayList();
            }

            parent.ParorendeForesattCollection.Add(f);
            // The new item becomes the target. Before adding a second relative, the caller must
            // step out to the collection parent, because GetTarget above looks for that parent
            // type.
            PushTarget(f);
        }
        #endregion
        #region <kontaktpersonHelsepersonell>
        /// <summary>
        /// Moves to the next health-care contact person, first stepping out of a current
        /// KontaktpersonHelsepersonell so the collection parent is found. The bool from TargetNext
        /// is returned unchanged.
        /// </summary>
        public bool TargetNextKontaktpersonHelsepersonell()
        {
            this.StepOutIfCurrentTargetTypeOf<KontaktpersonHelsepersonell>();
            IKontaktpersonHelsepersonellCollectionParent parent =
                this.GetTarget<IKontaktpersonHelsepersonellCollectionParent>();
            IEnumerator enumerator = parent.KontaktpersonHelsepersonellCollectionEnum;
            return TargetNext(parent.KontaktpersonHelsepersonellCollection, ref enumerator);
        }

        /// <summary>
        /// Reads only the remark of the contact person that must be the current target.
        /// </summary>
        public void GetKontaktpersonHelsepersonell(out string merknad)
        {
            KontaktpersonHelsepersonell khp  = GetTarget<KontaktpersonHelsepersonell>();
           
            merknad = khp.__Merknad;
        }

        /// <summary>
        /// Appends a contact person that has only a remark, creates the list on first use, and
        /// pushes the new item.
        /// </summary>
        public void AddKontaktpersonHelsepersonell(string merknad)
        {
            IKontaktpersonHelsepersonellCollectionParent parent
                = GetTarget<IKontaktpersonHelsepersonellCollectionParent>();
            KontaktpersonHelsepersonell khp = new KontaktpersonHelsepersonell();

            khp.__Merknad = merknad;

            if (parent.KontaktpersonHelsepersonellCollection == null)
            {
                parent.KontaktpersonHelsepersonellCollection = new ArrayList();
            }

            // Appended after any earlier contact persons, so the collection keeps insertion order.
            parent.KontaktpersonHelsepersonellCollection.Add(khp);
            PushTarget(khp);
        }
        #endregion
        #region <ansvarForRapport>

        /// <summary>
        /// Moves to the next report-responsibility entry, first stepping out of a current
        /// AnsvarForRapport so the collection parent is found again.
        /// </summary>
        public bool TargetNextAnsvarForRapport()
        {
            this.StepOutIfCurrentTargetTypeOf<AnsvarForRapport>();
            IAnsvarForRapportCollectionParent parent =
                this.GetTarget<IAnsvarForRapportCollectionParent>();
            IEnumerator enumerator = parent.AnsvarForRapportCollectionEnum;
            return TargetNext(parent.AnsvarForRapportCollection, ref enumerator);
        }

        /// <summary>
        /// Reads the report-responsibility entry that must be the current target. The relation type
        /// comes back as a code value only.
        /// </summary>
        public void GetAnsvarForRapport(out DateTime? godkjentDato, out string typeRelasjon, out string merknad)
        {
            AnsvarForRapport afr = GetTarget<AnsvarForRapport>();

            godkjentDato = (DateTime?)afr.__GodkjentDato;
            typeRelasjon = GetCVValue(afr.__TypeRelasjon);
            merknad = afr.__Merknad;
        }

        /// <summary>
        /// Appends a report-responsibility entry to the current collection parent and pushes it,
        /// creating the list on the first add.
        /// </summary>
        public void AddAnsvarForRapport(DateTime? godkjentDato, string typeRelasjon, string merknad)
        {
            IAnsvarForRapportCollectionParent parent = GetTarget<IAnsvarForRapportCollectionParent>();
            AnsvarForRapport afr = new AnsvarForRapport();

            if (godkjentDato != null)
            {
                // The approval date passes through GetDateTime before it is stored, unlike the
                // dates in AddForesporsel, which are stored as given.
                afr.__GodkjentDato = GetDateTime((DateTime)godkjentDato);
                afr.__GodkjentDatoSpecified = true;
            }

            // The relation type is coded against code_8254_TypeRelasjon.
            afr.__TypeRelasjon = GetCV(MessageCode.KithCode.code_8254_TypeRelasjon, typeRelasjon);
            afr.__Merknad = merknad;

            if (parent.AnsvarForRapportCollection == null)
            {
                parent.AnsvarForRapportCollection = new ArrayList();
            }

            parent.AnsvarForRapportCollection.Add(afr);
            PushTarget(afr);
        }
        #endregion
        #region <sendtDokument>
        /// <summary>
        /// Reads the next sent document straight from the current collection parent without pushing
        /// it, so the target does not change. Every out value is reset first, so a false return
        /// leaves them null, or false for jaNei.
        /// </summary>
        public bool GetNextSendtDokument(out string opplysning,out bool jaNei,out DateTime? datoSendt,out string typeMottager,out string navnMottager,out string merknad)
        {
            merknad = null;
            navnMottager = null;
            typeMottager = null;
            datoSendt = null;
            jaNei = false;
            opplysning = null;

            ISendtDokumentCollectionParent parent = this.GetTarget<ISendtDokumentCollectionParent>();
            // The parent's enumerator goes to GetNext by ref. The local copy is what GetNext
            // advances.
            IEnumerator enumerator = parent.SendDokumentCollectionEnum;
            SendtDokument sd =
                GetNext<SendtDokument>(parent.SendDokumentCollection, ref enumerator);

            // When GetNext yields no document, the reset values set above are what the caller
            // receives.
            if (sd == null)
                return false;

            merknad = sd.__Merknad;
            navnMottager = sd.__NavnMottaker;
            typeMottager = GetCVValue(sd.__TypeMottaker);
            if (sd.__DatoSendtSpecified)
            {
                datoSendt = sd.__DatoSendt;
            }
            // An unset JaNei flag gives false, so it looks the same as an explicit false.
            // AddSendtDokument always sets the flag, so documents written by this class come back
            // with their real value.
            if (sd.__JaNeiSpecified)
            {
                jaNei = sd.__JaNei;
            }
            opplysning = GetCVValue(sd.__Opplysning);
            return true;
        }

        /// <summary>
        /// Appends a sent-document record to the current collection parent. It does not push, so
        /// repeated calls all land in the same list while the parent stays the target.
        /// </summary>
        public void AddSendtDokument(string opplysning,bool jaNei,DateTime? datoSendt,string typeMottager,string navnMottager,string merknad)
        {

            ISendtDokumentCollectionParent parent = GetTarget<ISendtDokumentCollectionParent>();
            SendtDokument sd = new SendtDokument();
            // The document type uses code_8329_Dokumenttype and the recipient type below uses
            // code_8330_Adressat.
            sd.__Opplysning = GetCV(MessageCode.KithCode.code_8329_Dokumenttype,opplysning);
            // jaNei is a plain bool, so it is stored and marked specified on every call.
            sd.__JaNei = jaNei;
            sd.__JaNeiSpecified = true;
            // The send date passes through GetDateTime and is marked specified only when given.
            if (datoSendt != null)
            {
                sd.__DatoSendt = GetDateTime((DateTime)datoSendt);
                sd.__DatoSendtSpecified = true;
            }

            sd.__TypeMottaker = GetCV(MessageCode.KithCode.code_8330_Adressat,typeMottager);


            sd.__NavnMottaker = navnMottager;
            sd.__Merknad = merknad;

            // The list is created on the first add and reused after that.
            if (parent.SendDokumentCollection == null)
            {
                parent.SendDokumentCollection = new ArrayList();
            }

            parent.SendDokumentCollection.Add(sd);
        }
        #endregion

        #region <eksisterendeTjeneste>

        /// <summary>
        /// Reads the next existing service from the current collection parent without pushing it.
        /// Every out value is reset first, so a false return leaves them null, or false for
        /// privatTjeneste.
        /// </summary>
        public bool GetNextEksisterendeTjeneste(out string iPlosTjenestetype, out string betegnelseTjeneste, out bool privatTjeneste, out string tjenestenLevertAv, out string opplysningerOmTjenesten, out string antallEnheter, out string enhet, out DateTime? startDato, out DateTime? sluttDato, out string merknad)
        {
            IEksisterendeTjenesteCollectionParent parent = this.GetTarget<IEksisterendeTjenesteCollectionParent>();
            IEnumerator enumerator = parent.EksisterendeTjenesteCollectionEnum;

            merknad = null;
            sluttDato = null;
            startDato = null;
            enhet = null;
            antallEnheter = null;
            opplysningerOmTjenesten = null;
            tjenestenLevertAv = null;
            privatTjeneste = false;
            betegnelseTjeneste = null;
            iPlosTjenestetype = null;

            // GetNext advances the local enumerator. A null result means no service was returned.
            EksisterendeTjeneste tjeneste = GetNext<EksisterendeTjeneste>(parent.EksisterendeTjenesteCollection, ref enumerator);
            if (tjeneste == null)
                return false;

            merknad = tjeneste.__Merknad;
            // Each date stays null unless its Specified flag is set.
            if (tjeneste.__SluttdatoSpecified)
            {
                sluttDato = tjeneste.__Sluttdato;
            }
            if (tjeneste.__StartdatoSpecified)
            {
                startDato = tjeneste.__Startdato;
            }
            enhet = tjeneste.__Enhet;
            // The amount is stored as a number and turned back into text by GetDecimal. When its
            // flag is unset, antallEnheter stays null.
            if (tjeneste.__AntallEnheterSpecified)
            {
                antallEnheter = GetDecimal(tjeneste.__AntallEnheter);
            }
            opplysningerOmTjenesten = tjeneste.__OpplysningerOmTjenesten;
            tjenestenLevertAv = tjeneste.__TjenestenLevertAv;
            if (tjeneste.__PrivatTjenesteSpecified)
            {
                privatTjeneste = tjeneste.__PrivatTjeneste;
            }
            betegnelseTjeneste = tjeneste.__BetegnelseTjeneste;
            // The iPLOS service type comes back as a code value only.
            iPlosTjenestetype = GetCVValue(tjeneste.__IPLOStjenestetype);

            return true;
        }

        /// <summary>
        /// Appends an existing service to the current collection parent without pushing it. The
        /// private flag and the amount are always marked specified, while the dates are marked only
        /// when given.
        /// </summary>
        public void AddEksisterendeTjeneste(string iPlosTjenestetype, string betegnelseTjeneste, bool privatTjeneste, string tjenestenLevertAv, string opplysningerOmTjenesten, string antallEnheter, string enhet, DateTime? startDato, DateTime? sluttDato, string merknad)
        {
            IEksisterendeTjenesteCollectionParent parent = this.GetTarget<IEksisterendeTjenesteCollectionParent>();

            EksisterendeTjeneste tjeneste = new EksisterendeTjeneste();

            // The service type is coded against code_9151_iPLOSTjenestetype.
            tjeneste.__IPLOStjenestetype = GetCV(MessageCode.KithCode.code_9151_iPLOSTjenestetype,iPlosTjenestetype);

            tjeneste.__BetegnelseTjeneste = betegnelseTjeneste;

            tjeneste.__PrivatTjeneste = privatTjeneste;
            tjeneste.__PrivatTjenesteSpecified = true;

            tjeneste.__TjenestenLevertAv = tjenestenLevertAv;

            tjeneste.__OpplysningerOmTjenesten = opplysningerOmTjenesten;

            // The amount text is turned into a number by GetDecimal and marked specified for any
            // input, including null, so what is stored is whatever GetDecimal yields for it.
            tjeneste.__AntallEnheter = GetDecimal(antallEnheter);
            tjeneste.__AntallEnheterSpecified = true;

            tjeneste.__Enhet = enhet;
            if (startDato != null)
            {
                tjeneste.__Startdato = GetDateTime((DateTime)startDato);
                tjeneste.__StartdatoSpecified = true;
            }
            if (sluttDato != null)
            {
                tjeneste.__Sluttdato = GetDateTime((DateTime)sluttDato);
                tjeneste.__SluttdatoSpecified = true;
            }
            tjeneste.__Merknad = merknad;


            // The list is created on the first add and reused after that.
            if (parent.EksisterendeTjenesteCollection == null)
            {
                parent.EksisterendeTjenesteCollection = new ArrayList();
            }

            parent.EksisterendeTjenesteCollection.Add(tjeneste);
        }
        #endregion

        #region <OpplysningerTilSoknad>
        /// <summary>
        /// Reads the application details of the current OverforingMedisinskeOpplysninger. That
        /// element must already hold an OpplysningerTilSoknad, since its fields are read without a
        /// null check.
        /// </summary>
        public void GetOpplysningerTilSoknad(
            out bool legemiddellisteVedlagt,
            out bool egensoknadSendt,
            out bool? legemiddlerMedPasient,
            out string merknad)
        {
            // Preset to null so an unset flag gives null. The method has no early return.
            legemiddlerMedPasient = null;
            OverforingMedisinskeOpplysninger t = GetTarget<OverforingMedisinskeOpplysninger>();

            OpplysningerTilSoknad ots = t.__OpplysningerTilSoknad;

            // The two plain bools are copied without checking their Specified flags.
            // AddOpplysningerTilSoknad always sets those flags.
            legemiddellisteVedlagt = ots.__LegemiddellisteVedlagt;
            egensoknadSendt = ots.__EgensoknadSendt;
            if(ots.__LegemidlerMedPasientenSpecified)
            {
                legemiddlerMedPasient = ots.__LegemidlerMedPasienten;
            }
            merknad = ots.__Merknad;
        }

        /// <summary>
        /// Creates the application details on the current OverforingMedisinskeOpplysninger and
        /// replaces any existing ones. It does not push, so the target stays on the transfer
        /// element.
        /// </summary>
        public void AddOpplysningerTilSoknad(
            bool legemiddellisteVedlagt,
            bool egensoknadSendt,
            bool? legemiddlerMedPasient,
            string merknad)
        {

            OverforingMedisinskeOpplysninger t = GetTarget<OverforingMedisinskeOpplysninger>();

            OpplysningerTilSoknad ots = new OpplysningerTilSoknad();

            ots.__LegemiddellisteVedlagt = legemiddellisteVedlagt;
            // Both required flags are marked specified on every call, so a false value is written
            // out as false rather than left out.
            ots.__LegemiddellisteVedlagtSpecified = true;

            ots.__EgensoknadSendt = egensoknadSendt;
            ots.__EgensoknadSendtSpecified = true;

            // Only the nullable medication flag can be left unset.
            if (legemiddlerMedPasient != null)
            {
                ots.__LegemidlerMedPasienten = (bool)legemiddlerMedPasient;
                ots.__LegemidlerMedPasientenSpecified = true;
            }

            ots.__Merknad = merknad;
            t.__OpplysningerTilSoknad = ots;
        }
        #endregion

        #region <infoMedisinskDiagnose>
        /// <summary>
        /// Moves to the single medical-diagnosis information held by the current parent. The child
        /// may be null, and whatever PushTarget reports for it is returned.
        /// </summary>
        public bool TargetInfoMedisinskDiagnose()
        {
            IInfoMedisinskDiagnoseParent parent = this.GetTarget<IInfoMedisinskDiagnoseParent>();
            InfoMedisinskDiagnose imd = parent.InfoMedisinskDiagnose;
            return PushTarget( imd);
        }

        /// <summary>
        /// Moves to the next medical-diagnosis information in a collection parent, first stepping
        /// out of a current InfoMedisinskDiagnose so GetTarget finds the collection parent.
        /// </summary>
        public bool TargetNextInfoMedisinskDiagnose()
        {
            this.StepOutIfCurrentTargetTypeOf<InfoMedisinskDiagnose>();
            IInfoMedisinskDiagnoseCollectionParent parent =
                this.GetTarget<IInfoMedisinskDiagnoseCollectionParent>();
            IEnumerator enumerator = parent.InfoMedisinskDiagnoseEnum;
            return TargetNext(parent.InfoMedisinskDiagnoseCollection,ref enumerator);
        }

		/// <summary>
		/// Creates medical-diagnosis information under the current target, which may hold it as a
		/// single child or in a collection. The single-child form is checked first, so a target
		/// offering both interfaces gets the single slot.
		/// </summary>
		public void AddInfoMedisinskDiagnoseTarget()
		{
			// The untyped GetTarget is used because the parent may be either of two interface
			// types.
			object parent = GetTarget();
			InfoMedisinskDiagnose imd = new InfoMedisinskDiagnose();
			if (parent is IInfoMedisinskDiagnoseParent)
			{
				IInfoMedisinskDiagnoseParent p = (IInfoMedisinskDiagnoseParent)parent;
				p.InfoMedisinskDiagnose = imd;
			}
			else if (parent is IInfoMedisinskDiagnoseCollectionParent)
			{
				IInfoMedisinskDiagnoseCollectionParent p = (IInfoMedisinskDiagnoseCollectionParent)parent;
				// In the collection form the list is created on the first add and new items are
				// appended.
				if (p.InfoMedisinskDiagnoseCollection == null)
				{
					p.InfoMedisinskDiagnoseCollection = new ArrayList();
				}
				p.InfoMedisinskDiagnoseCollection.Add(imd);
			}
			else
			{
				// Any other target type throws, and the exception names both interfaces that would
				// have been accepted.
				throw new InvalidTargetException(parent.GetType(),
					typeof(IInfoMedisinskDiagnoseParent),
					typeof(IInfoMedisinskDiagnoseCollectionParent));
			}
			// Pushed only after attaching, since both failure paths above throw before reaching
			// this step.
			PushTarget(imd);
		}
		#endregion
        #region <medisinskDiagnose>
        /// <summary>
        /// Reads the diagnosis held by the current TidsperiodeDiagnose, the version 1.4 form that
        /// AddMedisinskDiagnose uses when a period is the target. The diagnosis must exist, because
        /// its fields are read without a null check.
        /// </summary>
        public void GetMedisinskDiagnose(out bool hovedDiagnose, out string diagnoseKode,
            out string diagnoseKodeverk, out string diagnoseBeskrivelse)
        {
            // Preset to false so an unset main-diagnosis flag gives false.
            hovedDiagnose = false;
            TidsperiodeDiagnose parent = GetTarget<TidsperiodeDiagnose>();
            MedisinskDiagnose md = parent.__MedisinskDiagnose;
            diagnoseBeskrivelse = md.__DiagnoseBeskrivelse;
            diagnoseKode = GetCVValue(md.__Diagnosekode);
            // The code system comes from the same CV as the code, so both always match.
            diagnoseKodeverk = GetCVKodeverk(md.__Diagnosekode);
            if (md.__HoveddiagnoseSpecified)
            {
            	hovedDiagnose = md.__Hoveddiagnose;
            }
        }

        /// <summary>
        /// Reads the next diagnosis from a collection parent without pushing it. Every out value is
        /// reset first, so a false return leaves them null or false.
        /// </summary>
        public bool GetNextMedisinskDiagnose(out bool hovedDiagnose, out string diagnoseKode,
            out string diagnoseKodeverk, out string diagnoseBeskrivelse)
        {

            diagnoseBeskrivelse = null;
            diagnoseKode = null;
            hovedDiagnose = false;
            diagnoseKodeverk = null;

            IMedisinskDiagnoseCollectionParent parent =
                this.GetTarget<IMedisinskDiagnoseCollectionParent>();
            IEnumerator enumerator = parent.MedisinskDiagnoseEnum;
            // The parent's enumerator is advanced by ref inside GetNext.
            MedisinskDiagnose md = GetNext<MedisinskDiagnose>(parent.MedisinskDiagnoseCollection, ref enumerator);

            if (md == null)
                return false;

            diagnoseBeskrivelse = md.__DiagnoseBeskrivelse;
            diagnoseKode = GetCVValue(md.__Diagnosekode);
            diagnoseKodeverk = GetCVKodeverk(md.__Diagnosekode);
            if(md.__HoveddiagnoseSpecified)
            {
                hovedDiagnose = md.__Hoveddiagnose;
            }

            return true;
        }

        /// <summary>
        /// Stores a diagnosis either inside the TidsperiodeDiagnose found through
        /// GetNonMandatoryTarget or, when none is found, in the diagnosis collection of the current
        /// parent. For example, after AddTidsperiodeDiagnoseTarget a diagnosis goes into that
        /// period and replaces any diagnosis it held; with no period, each call appends. The
        /// diagnosis is never pushed.
        /// </summary>
        public void AddMedisinskDiagnose(bool hovedDiagnose, string diagnoseKode,
            string diagnoseKodeverk, string diagnoseBeskrivelse)
        {
            MedisinskDiagnose md = new MedisinskDiagnose();
            // The main-diagnosis flag is a plain bool, so it is marked specified on every call.
            md.__Hoveddiagnose = hovedDiagnose;
            md.__HoveddiagnoseSpecified = true;
            // The caller's code system is passed to GetCV together with the code, instead of a
            // fixed table.
            md.__Diagnosekode = GetCV(diagnoseKodeverk,diagnoseKode);
            md.__DiagnoseBeskrivelse = diagnoseBeskrivelse;

            // The null check below covers the case where no period is found, and then the
            // collection parent is used.
            TidsperiodeDiagnose tp = GetNonMandatoryTarget<TidsperiodeDiagnose>();

            if (tp != null)
            {
                tp.__MedisinskDiagnose = md;
            }
            else
            {
                IMedisinskDiagnoseCollectionParent parent =
                    this.GetTarget<IMedisinskDiagnoseCollectionParent>();
                // In the collection case the list is created on the first add.
                if (parent.MedisinskDiagnoseCollection == null)
                {
                    parent.MedisinskDiagnoseCollection = new MedisinskDiagnoseCollection();
                }
                parent.MedisinskDiagnoseCollection.Add(md);
            }
        }

        /// <summary>
        /// Moves to the next diagnosis in a collection parent, first stepping out of a current
        /// MedisinskDiagnose. It returns void, so the result of TargetNext is not passed on.
        /// </summary>
        public void TargetNextMedisinskDiagnose()
        {
            this.StepOutIfCurrentTargetTypeOf<MedisinskDiagnose>();
            IMedisinskDiagnoseCollectionParent parent =
                this.GetTarget<IMedisinskDiagnoseCollectionParent>();
            IEnumerator enumerator = parent.MedisinskDiagnoseEnum;
            TargetNext(parent.MedisinskDiagnoseCollection, ref enumerator);
        }

        #endregion
        #region <medisinskfagligeOpplysninger>
        /// <summary>
        /// Moves to the medical information held by the current
        /// IMedisinskfagligeOpplysningerParent. Whatever PushTarget reports for the child, which
        /// may be null, is returned.
        /// </summary>
        public bool TargetMedisinskfagligeOpplysninger()
        {
            IMedisinskfagligeOpplysningerParent parent =
                this.GetTarget<IMedisinskfagligeOpplysningerParent>();
            MedisinskfagligeOpplysninger mo = parent.MedisinskfagligeOpplysninger;
            return PushTarget(mo);
        }

        /// <summary>
        /// Steps out of a current MedisinskfagligeOpplysninger and then pushes the single child of
        /// the OverforingMedisinskeOpplysninger it reaches. There is no enumerator, so each call
        /// pushes that same child again.
        /// </summary>
        public bool TargetNextMedisinskfagligeOpplysninger()
        {
            this.StepOutIfCurrentTargetTypeOf<MedisinskfagligeOpplysninger>();
            OverforingMedisinskeOpplysninger overforing = GetTarget<OverforingMedisinskeOpplysninger>();
            MedisinskfagligeOpplysninger mo = overforing.__MedisinskfagligeOpplysninger;
            return PushTarget(mo);
        }

        /// <summary>
        /// Creates medical information on the current parent, replaces any earlier one, and pushes
        /// it. This lets the blood-type and earlier-illness methods, which ask GetTarget for this
        /// type, act on it.
        /// </summary>
        public void AddMedisinskfagligeOpplysningerTarget()
        {
            IMedisinskfagligeOpplysningerParent parent =
                this.GetTarget<IMedisinskfagligeOpplysningerParent>();
            MedisinskfagligeOpplysninger mo = new MedisinskfagligeOpplysninger();
            parent.MedisinskfagligeOpplysninger = mo;
            PushTarget(mo);
        }

        #endregion
        #region <registrertBlodtype>
        /// <summary>
        /// Reads the blood type of the current MedisinskfagligeOpplysninger. A RegistrertBlodtype
        /// must already exist, because its fields are read without a null check.
        /// </summary>
        public void GetRegistrertBlodtype(out string blodtype,out string rhesusgruppe,
            out string merknad)
        {
            MedisinskfagligeOpplysninger mo = GetTarget <MedisinskfagligeOpplysninger>();
            RegistrertBlodtype rbt = mo.__RegistrertBlodtype;
            blodtype = GetCSValue(rbt.__Blodtype);
            rhesusgruppe = GetCSValue(rbt.__Rhesusgruppe);
            merknad = rbt.__Merknad;
        }

        /// <summary>
        /// Replaces the blood type of the current medical information and does not push it. Blood
        /// type uses code_9160_Blodtype and Rhesus group uses code_9161_Rhesusgruppe.
        /// </summary>
        public void AddRegistrertBlodtype(string blodtype,string rhesusgruppe,
            string merknad)
        {
            MedisinskfagligeOpplysninger mfo =
            		GetTarget<MedisinskfagligeOpplysninger>();

            RegistrertBlodtype rbt = new RegistrertBlodtype();
            rbt.__Blodtype = this.GetCS(MessageCode.KithCode.code_9160_Blodtype,blodtype);
            rbt.__Rhesusgruppe = this.GetCS(MessageCode.KithCode.code_9161_Rhesusgruppe,rhesusgruppe);
            rbt.__Merknad = merknad;
            mfo.__RegistrertBlodtype = rbt;
        }
        #endregion

        #region <IainfoTidligereSykdommer>
        /// <summary>
        /// Moves to the next earlier-illness entry, first stepping out of a current
        /// InfoTidligereSykdommer so the MedisinskfagligeOpplysninger becomes the target again.
        /// </summary>
        public bool TargetNextInfoTidligereSykdommer()
        {
            this.StepOutIfCurrentTargetTypeOf<InfoTidligereSykdommer>();
            MedisinskfagligeOpplysninger mfo = GetTarget<MedisinskfagligeOpplysninger>();
            IEnumerator enumerator = mfo.InfoTidligereSykdommerEnum;


            // The local enumerator goes by ref through CollectionHelper.GetEnumerator and then
            // through TargetNext, so the second call sees whatever the first left in it.
            CollectionHelper.GetEnumerator(
                mfo.__InfoTidligereSykdommerCollection, ref enumerator);
            return TargetNext(mfo.__InfoTidligereSykdommerCollection, ref enumerator);

        }

        /// <summary>
        /// Appends a new earlier-illness entry to the current medical information and pushes it, so
        /// AddTidligereSykdomFragment can fill it.
        /// </summary>
        public void AddInfoTidligereSykdommerTarget()
        {
            MedisinskfagligeOpplysninger mfo = GetTarget<MedisinskfagligeOpplysninger>();

            // The collection field is passed by ref to CollectionHelper.InitCollection. This is
            // the only preparation done before Add, in place of the explicit null checks other Add
            // methods use.
            CollectionHelper.InitCollection<InfoTidligereSykdommerCollection>(ref mfo.__InfoTidligereSykdommerCollection);

            InfoTidligereSykdommer isd = new InfoTidligereSykdommer();

            mfo.__InfoTidligereSykdommerCollection.Add(isd);
            PushTarget(isd);
        }
        #endregion
        #region <tidligereSykdomFragment>
        /// <summary>
        /// Reads the illness fragment of the current InfoTidligereSykdommer. The fragment must
        /// exist, because its fields are read without a null check. The disability flag is copied
        /// without consulting its Specified flag.
        /// </summary>
        public void GetTidligereSykdomFragment(out bool funksjonshemmingKroniskSykdom,
            out string tidligereSykdom, out string diagnoseKode, out string diagnoseKodeverk)
        {
            InfoTidligereSykdommer isd = GetTarget<InfoTidligereSykdommer>();
            TidligereSykdomFragment tsf =  isd.__TidligereSykdomFragment;

            diagnoseKode = GetCVValue(tsf.__Diagnosekode);
            diagnoseKodeverk = GetCVKodeverk(tsf.__Diagnosekode);
            tidligereSykdom = tsf.__TidligereSykdom;
            funksjonshemmingKroniskSykdom = tsf.__FunksjonshemmingKroniskSykdom;
        }

        /// <summary>
        /// Replaces the fragment of the current earlier-illness entry. The disability flag is
        /// always marked specified, and the diagnosis code goes with the caller's code system.
        /// </summary>
        public void AddTidligereSykdomFragment(bool funksjonshemmingKroniskSykdom,
            string tidligereSykdom, string diagnosekode, string diagnosekodeverk)
        {
            InfoTidligereSykdommer isd = GetTarget<InfoTidligereSykdommer>();

            TidligereSykdomFragment tsf = new TidligereSykdomFragment();
            tsf.__Diagnosekode = GetCV(diagnosekodeverk,diagnosekode);
            tsf.__TidligereSykdom = tidligereSykdom ;
            tsf.__FunksjonshemmingKroniskSykdom = funksjonshemmingKroniskSykdom;
            tsf.__FunksjonshemmingKroniskSykdomSpecified = true;
            isd.__TidligereSykdomFragment = tsf;
        }
        #endregion

        /// <summary>
        /// Passed to the journal-note handler with kodeverk before kode. GetJournaltekst and
        /// GetNextJournaltekst return them in the opposite order, kode first.
        /// </summary>
        public void AddJournaltekst(String overskriftskodeverk, String overskriftskode, String notat, String merknad)
        {
            EpjJournalnotatHandler.AddJournaltekst(overskriftskodeverk, overskriftskode, notat, merknad);
        }
        /// <summary>
        /// Delegates unchanged. The out values are filled entirely by EpjJournalnotatHandler.
        /// </summary>
        public void GetJournaltekst(out String overskriftskode, out String overskriftskodeKodeverk, out String notat, out String merknad)
        {
            EpjJournalnotatHandler.GetJournaltekst(out overskriftskode, out overskriftskodeKodeverk, out notat, out merknad);
        }
        /// <summary>
        /// The bool from the journal-note handler is returned unchanged.
        /// </summary>
        public bool GetNextJournaltekst(out String overskriftskode, out String overskriftskodeKodeverk, out String notat, out String merknad)
        {
            return EpjJournalnotatHandler.GetNextJournaltekst(out overskriftskode, out overskriftskodeKodeverk, out notat, out merknad);
        }

        #region Meta
        #region References to the EpjMessageHandler methods
		/// <summary>
		/// Meta-info calls go through EpjMessageHandler, which holds a different
		/// EPJLegemiddelHandler instance from the one the medication methods use.
		/// </summary>
		public void GetMetaInfo(out basiskomponenttype? basiskomponenttype, out string komponenttype,
            out informasjonskategori? informasjonskategori, out string komponentId, out string referanseViktigTilleggsinfo)
		{
            EpjMessageHandler.GetMetaInfo(out basiskomponenttype, out komponenttype, out informasjonskategori, out komponentId, out referanseViktigTilleggsinfo);
        }

        /// <summary>
        /// Delegates with both the component id and the reference.
        /// </summary>
        public void AddMetaInfo(string komponentId, string referanseViktigTilleggsinfo)
        {
            EpjMessageHandler.AddMetaInfo(komponentId, referanseViktigTilleggsinfo);
        }

        /// <summary>
        /// The overload without a component id. It is passed on unchanged, so how an absent id is
        /// treated is left to the delegated handler.
        /// </summary>
        public void AddMetaInfo(string referanseViktigTilleggsinfo)
        {
            EpjMessageHandler.AddMetaInfo(referanseViktigTilleggsinfo);
        }



        #endregion
        #endregion


        #region Nye Cavementoder

        /// <summary>
        /// SakshodeCave + Allerginotat
        /// </summary>
        public void TargetCave()
        {
           // Delegates to the lazily created cave handler. That handler received this handler's
           // TargetStack when it was created.
           EpjCaveHandler.TargetCave();
        }

        public string AddCaveTarget()
        {
            // The string the cave handler returns is passed back unchanged.
            return EpjCaveHandler.AddCaveTarget();
        }

        public void TargetSakshodeCave()
        {
            // Delegates unchanged to the cave handler.
            EpjCaveHandler.TargetSakshodeCave();
        }

        public string AddSakshodeCaveTarget()
        {
            // The cave handler's return value is passed back unchanged.
            return EpjCaveHandler.AddSakshodeCaveTarget();
        }

        public string AddAllerginotatTarget()
        {
            // The cave handler's return value is passed back unchanged.
            return EpjCaveHandler.AddAllerginotatTarget();
        }

        public bool GetNextStikkordCave(out string caveStikkord)
        {
            // The bool and the keyword from the cave handler are passed back unchanged.
            return EpjCaveHandler.GetNextStikkordCave(out caveStikkord);
        }

        public void AddStikkordCave(string caveStikkord)
        {
            // Delegates unchanged to the cave handler.
            EpjCaveHandler.AddStikkordCave(caveStikkord);
        }

        public bool TargetNextAllerginotat()
        {
            // The bool from the cave handler is passed back unchanged.
            return EpjCaveHandler.TargetNextAllerginotat();
        }

        /// <summary>
        /// The ten allergy values are filled entirely by the cave handler, in the same order as
        /// declared here.
        /// </summary>
        public void GetAllergi(out bool hensynVedForskrivning, out bool hensynMatDrikke, out bool kontaktallergi, out bool pollenInnsektstikk,
            out string allergiskMot, out string virkestoffLegemiddel, out string virkestoffLegemiddelKodeverk, out string kodeAnnetStoff,
            out string kodeAnnetStoffKodeverk, out string anafylaktiskeReaksjoner)
        {
            EpjCaveHandler.GetAllergi(out hensynVedForskrivning, out hensynMatDrikke, out kontaktallergi, out pollenInnsektstikk,
                                      out allergiskMot, out virkestoffLegemiddel, out virkestoffLegemiddelKodeverk, out kodeAnnetStoff,
                                      out kodeAnnetStoffKodeverk, out anafylaktiskeReaksjoner);
        }

        /// <summary>
        /// The write form takes one more value than GetAllergi, virkestoffLegemiddelDN, and passes
        /// all eleven values on in declared order.
        /// </summary>
        public void AddAllergi(bool hensynVedForskrivning, bool hensynMatDrikke, bool kontaktallergi, bool pollenInnsektstikk,
            string allergiskMot, string virkestoffLegemiddelKode, string virkestoffLegemiddelKodeverk, string virkestoffLegemiddelDN,
            string kodeAnnetStoff, string kodeAnnetStoffKodeverk, string anafylaktiskeReaksjoner)
        {
            EpjCaveHandler.AddAllergi(hensynVedForskrivning, hensynMatDrikke, kontaktallergi, pollenInnsektstikk,
                                      allergiskMot, virkestoffLegemiddelKode, virkestoffLegemiddelKodeverk, virkestoffLegemiddelDN,
                                      kodeAnnetStoff, kodeAnnetStoffKodeverk, anafylaktiskeReaksjoner);
        }



        #endregion

        #region Nye Journaltekst

        /// <summary>
        /// Notater + Notat
        /// </summary>
        public void TargetNotater()
        {
            // Delegates to the lazily created journal-note handler.
            EpjJournalnotatHandler.TargetNotater();
        }

        public string AddNotaterTarget()
        {
            // The string the journal-note handler returns is passed back unchanged.
            return EpjJournalnotatHandler.AddNotaterTarget();
        }

        public bool TargetNextGenereltJournalnotat()
        {
            // The bool from the journal-note handler is passed back unchanged.
            return EpjJournalnotatHandler.TargetNextGenereltJournalnotat();
        }


        public string AddGenereltJournalnotatTarget()
        {
            // The journal-note handler's return value is passed back unchanged.
            return EpjJournalnotatHandler.AddGenereltJournalnotatTarget();
        }


        #endregion

        #region <infoKontaktepisode>
        /// <summary>
        /// Moves to the next contact episode, first stepping out of a current InfoKontaktepisode so
        /// GetTarget finds the collection parent.
        /// </summary>
        public bool TargetNextInfoKontaktepisode()
        {
            this.StepOutIfCurrentTargetTypeOf<InfoKontaktepisode>();
            IInfoKontaktepisodeCollectionParent parent =
                this.GetTarget<IInfoKontaktepisodeCollectionParent>();
            IEnumerator enumerator = parent.InfoKontaktepisodeEnum;
            return TargetNext(parent.InfoKontaktepisodeCollection, ref enumerator);
        }

        /// <summary>
        /// Appends a new contact episode to the current collection parent and pushes it, so the
        /// Fellesinfo and Tilleggsinfo methods, which ask GetTarget for InfoKontaktepisode, can
        /// fill it.
        /// </summary>
        public void AddInfoKontaktepisodeTarget()
        {
            IInfoKontaktepisodeCollectionParent parent =
                this.GetTarget<IInfoKontaktepisodeCollectionParent>();
            // The typed collection is created on the first add and reused after that.
            if (parent.InfoKontaktepisodeCollection == null)
            {
                parent.InfoKontaktepisodeCollection = new InfoKontaktepisodeCollection();
            }
            InfoKontaktepisode episode = new InfoKontaktepisode();
            parent.InfoKontaktepisodeCollection.Add(episode);
            PushTarget(episode);
        }

        /// <summary>
        /// Reads the common episode information of the current contact episode. That information
        /// must exist, because its fields are read without a null check. Both times come back
        /// through GetTSValue as nullable values.
        /// </summary>
        public void GetFellesinfoKontaktepisode(out string kontaktType, out string konsultasjonsform,
            out DateTime? kontaktStartet, out DateTime? kontaktAvsluttet, out string merknad)
        {
            InfoKontaktepisode episode = GetTarget<InfoKontaktepisode>();
            FellesinfoKontaktepisode felles = episode.__FellesinfoKontaktepisode;
            kontaktType = GetCVValue(felles.__Kontakttype);
            konsultasjonsform = GetCVValue(felles.__Konsultasjonsform);
            kontaktStartet = GetTSValue(felles.__KontaktStartet);
            kontaktAvsluttet = GetTSValue(felles.__KontaktAvsluttet);
            merknad = felles.__Merknad;
        }

        /// <summary>
        /// Sets the common information of the current contact episode and replaces any earlier one.
        /// There is no konsultasjonsform argument, so that field, which GetFellesinfoKontaktepisode
        /// reads, is left unset here.
        /// </summary>
        public void AddFellesinfoKontaktepisode(string kontaktType, DateTime? kontaktStartet,
            DateTime? kontaktAvsluttet, string merknad)
        {
            FellesinfoKontaktepisode felles = new FellesinfoKontaktepisode();
            // The contact type is coded against code_8432_Kontakttype.
            felles.__Kontakttype = GetCV(MessageCode.KithCode.code_8432_Kontakttype, kontaktType);
            // GetTS takes the nullable times directly, so no Specified handling is needed in this
            // method.
            felles.__KontaktStartet = GetTS(kontaktStartet);
            felles.__KontaktAvsluttet = GetTS(kontaktAvsluttet);
            felles.__Merknad = merknad;

            InfoKontaktepisode episode = GetTarget<InfoKontaktepisode>();
            episode.__FellesinfoKontaktepisode = felles;
        }

        /// <summary>
        /// Returns true and fills both values only when the current episode has extra information.
        /// Otherwise both stay null.
        /// </summary>
        public bool GetTilleggsinfoKontaktepisode(out string stedForKontaktepisode, out string stedForKontakt)
        {
            stedForKontakt = null;
            stedForKontaktepisode = null;
            InfoKontaktepisode episode = GetTarget<InfoKontaktepisode>();
            if (episode.__TilleggsinfoKontaktepisode != null)
            {
                stedForKontakt = episode.__TilleggsinfoKontaktepisode.__StedForKontakt;
                // The place of the episode comes back as a code value only, and the free-text
                // place as stored.
                stedForKontaktepisode = GetCVValue(episode.__TilleggsinfoKontaktepisode.__StedForKontaktepisode);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Replaces the extra information of the current episode. The place is coded against
        /// code_8434_StedForAktivitet and is not pushed.
        /// </summary>
        public void AddTilleggsinfoKontaktepisode(string stedForKontakt, string stedForKontaktepisode)
        {
            InfoKontaktepisode episode = GetTarget<InfoKontaktepisode>();
            TilleggsinfoKontaktepisode tillegg = new TilleggsinfoKontaktepisode();
            tillegg.__StedForKontaktepisode = GetCV(MessageCode.KithCode.code_8434_StedForAktivitet, stedForKontaktepisode);
            tillegg.__StedForKontakt = stedForKontakt;
            episode.__TilleggsinfoKontaktepisode = tillegg;
        }
        #endregion

        #region <infoAndreViktigeOpplysninger>
        /// <summary>
        /// Creates the other-important-information element on the current parent, replacing any
        /// earlier one, and pushes it.
        /// </summary>
        public void AddInfoAndreViktigeOpplysningerTarget()
        {
            IInfoAndreViktigeOpplysningerParent parent =
                this.GetTarget<IInfoAndreViktigeOpplysningerParent>();
            InfoAndreViktigeOpplysninger info = new InfoAndreViktigeOpplysninger();
            parent.InfoAndreViktigeOpplysninger = info;
            PushTarget(info);
        }

        /// <summary>
        /// Moves to the other-important-information element of the current parent. Whatever
        /// PushTarget reports for the child, which may be null, is returned.
        /// </summary>
        public bool TargetInfoAndreViktigeOpplysninger()
        {
            IInfoAndreViktigeOpplysningerParent parent =
                this.GetTarget<IInfoAndreViktigeOpplysningerParent>();
            InfoAndreViktigeOpplysninger info = parent.InfoAndreViktigeOpplysninger;
            return PushTarget(info);
        }
        #endregion

        #region <sykepleierdokumentasjon>
        /// <summary>
        /// Moves to the nursing documentation held by the current parent. Whatever PushTarget
        /// reports for the child is returned.
        /// </summary>
        public bool TargetSykepleierdokumentasjon()
        {
            ISykepleierdokumentasjonParent parent = this.GetTarget<ISykepleierdokumentasjonParent>();
            Sykepleierdokumentasjon dok = parent.Sykepleierdokumentasjon;
            return PushTarget(dok);
        }

        /// <summary>
        /// Creates the nursing documentation on the current parent, replaces any earlier one, and
        /// pushes it. Most nursing sub-elements below ask GetTarget for Sykepleierdokumentasjon, so
        /// this step must come first.
        /// </summary>
        public void AddSykepleierdokumentasjonTarget()
        {
            ISykepleierdokumentasjonParent parent = this.GetTarget<ISykepleierdokumentasjonParent>();
            Sykepleierdokumentasjon dok = new Sykepleierdokumentasjon();
            parent.Sykepleierdokumentasjon = dok;
            PushTarget(dok);
        }

        /// <summary>
        /// Creates the nurse-information part of the current nursing documentation, replaces any
        /// earlier one, and pushes it so AddOpplysningerRelevantOppfolging can follow.
        /// </summary>
        public void AddInfoFraSykepleierTarget()
        {
            Sykepleierdokumentasjon dok = GetTarget<Sykepleierdokumentasjon>();
            InfoFraSykepleier info = new InfoFraSykepleier();
            dok.__InfoFraSykepleier = info;
            PushTarget(info);
        }

        /// <summary>
        /// Moves to the nurse-information part of the current nursing documentation. The child may
        /// be null, and PushTarget's result is returned.
        /// </summary>
        public bool TargetInfoFraSykepleier()
        {
            Sykepleierdokumentasjon dok = GetTarget<Sykepleierdokumentasjon>();
            InfoFraSykepleier info = dok.__InfoFraSykepleier;
            return PushTarget(info);
        }

        /// <summary>
        /// Creates the medication-administration agreement part of the current nursing
        /// documentation, replaces any earlier one, and pushes it.
        /// </summary>
        public void AddInfoAvtaleOmLegemiddeladmTarget()
        {
            Sykepleierdokumentasjon dok = GetTarget<Sykepleierdokumentasjon>();
            InfoAvtaleOmLegemiddeladm avtale = new InfoAvtaleOmLegemiddeladm();
            dok.__InfoAvtaleOmLegemiddeladm = avtale;
            PushTarget(avtale);
        }

        /// <summary>
        /// Reads follow-up information from the current nurse-information element. It returns
        /// false, with every value null, when there is none. Each bool stays null unless its
        /// Specified flag is set.
        /// </summary>
        public bool GetOpplysningerRelevantOppfolging(out bool? bandasjemateriellEngangsutstyr,
            out bool? hjelpLegemiddeladm, out string endringFunksjonsnivaa)
        {
            endringFunksjonsnivaa = null;
            hjelpLegemiddeladm = null;
            bandasjemateriellEngangsutstyr = null;
            InfoFraSykepleier info = GetTarget<InfoFraSykepleier>();
            if (info.__OpplysningerRelevantOppfolging != null)
            {
                endringFunksjonsnivaa = info.__OpplysningerRelevantOppfolging.__EndringFunksjonsnivaa;
                if (info.__OpplysningerRelevantOppfolging.__HjelpLegemiddeladmSpecified)
                {
                    hjelpLegemiddeladm = info.__OpplysningerRelevantOppfolging.__HjelpLegemiddeladm;
                }
                if (info.__OpplysningerRelevantOppfolging.__BandasjemateriellEngangsutstyrSpecified)
                {
                    bandasjemateriellEngangsutstyr = info.__OpplysningerRelevantOppfolging.__BandasjemateriellEngangsutstyr;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds the follow-up information and puts it on the current nurse-information element,
        /// replacing any earlier one. Null bools leave their Specified flags false.
        /// </summary>
        public void AddOpplysningerRelevantOppfolging(bool? bandasjemateriellEngangsutstyr,
            bool? hjelpLegemiddeladm, string endringFunksjonsnivaa)
        {
            OpplysningerRelevantOppfolging opplysninger = new OpplysningerRelevantOppfolging();
            if (bandasjemateriellEngangsutstyr != null)
            {
                opplysninger.__BandasjemateriellEngangsutstyr = (bool)bandasjemateriellEngangsutstyr;
                opplysninger.__BandasjemateriellEngangsutstyrSpecified = true;
            }
            if (hjelpLegemiddeladm != null)
            {
                opplysninger.__HjelpLegemiddeladm = (bool)hjelpLegemiddeladm;
                opplysninger.__HjelpLegemiddeladmSpecified = true;
            }
            opplysninger.__EndringFunksjonsnivaa = endringFunksjonsnivaa;

            // The target is fetched only after the object is built, so a wrong target is reported
            // after construction but before anything is attached.
            InfoFraSykepleier info = GetTarget<InfoFraSykepleier>();
            info.__OpplysningerRelevantOppfolging = opplysninger;
        }
        #endregion

        #region Legemidler administrert ved overforing
        public bool TargetLegemidlerAdministrertVedOverforing()
        {
            // Each medication-administration method below passes straight to the one cached
            // EPJLegemiddelHandler, so all of them work against the same handler instance.
            return EpjLegemiddelHandler.TargetLegemidlerAdministrertVedOverforing();
        }

        public bool TargetNextLegemidlerAdministrertVedOverforing()
        {
            // The bool from the medication handler is returned unchanged.
            return EpjLegemiddelHandler.TargetNextLegemidlerAdministrertVedOverforing();
        }

        public void GetLegemidlerAdministrertVedOverforing(out bool hasAdmAvHelsepersonell, out bool hasEgenadministrering)
        {
            // The two flags are filled entirely by the medication handler.
            EpjLegemiddelHandler.GetLegemidlerAdministrertVedOverforing(out hasAdmAvHelsepersonell, out hasEgenadministrering);
        }

        public bool TargetNextAdmAvHelsepersonell()
        {
            // The bool from the medication handler is returned unchanged.
            return EpjLegemiddelHandler.TargetNextAdmAvHelsepersonell();
        }

        public string AddLegemidlerAdministrertVedOverforingTarget()
        {
            // The string from the medication handler is returned unchanged.
            return EpjLegemiddelHandler.AddLegemidlerAdministrertVedOverforingTarget();
        }

        public void GetAdmAvHelsepersonell(out string admEnkeltdoseValue, out string admEnkeltdoseUnit,
            out DateTime admStart, out DateTime? admSlutt, out string admStatus)
        {
            // The start time is a plain DateTime and the end time is nullable, as the medication
            // handler defines them.
            EpjLegemiddelHandler.GetAdmAvHelsepersonell(out admEnkeltdoseValue, out admEnkeltdoseUnit, out admStart, out admSlutt, out admStatus);
        }

        public void AddAdmAvHelsepersonellTarget(string admEnkeltdoseValue, string admEnkeltdoseUnit,
            DateTime admStart, DateTime? admSlutt, string admStatus)
        {
            // Delegates unchanged. The required start time and the optional end time keep their
            // types.
            EpjLegemiddelHandler.AddAdmAvHelsepersonellTarget(admEnkeltdoseValue, admEnkeltdoseUnit, admStart, admSlutt, admStatus);
        }

        public bool GetAdministrertLegemiddel(out string kvantum)
        {
            // The bool from the medication handler is returned unchanged.
            return EpjLegemiddelHandler.GetAdministrertLegemiddel(out kvantum);
        }

        public void AddAdministrertLegemiddel(string kvantum)
        {
            // Delegates unchanged to the medication handler.
            EpjLegemiddelHandler.AddAdministrertLegemiddel(kvantum);
        }

        public bool TargetNextEgenadministrering()
        {
            // The bool from the medication handler is returned unchanged.
            return EpjLegemiddelHandler.TargetNextEgenadministrering();
        }

        public void GetEgenadministrering(out string admEnkeltdoseValue, out string admEnkeltdoseUnit,
            out DateTime admStart, out DateTime? admSlutt)
        {
            // Like GetAdmAvHelsepersonell but without a status value.
            EpjLegemiddelHandler.GetEgenadministrering(out admEnkeltdoseValue, out admEnkeltdoseUnit, out admStart, out admSlutt);
        }

        public void AddEgenadministreringTarget(string admEnkeltdoseValue, string admEnkeltdoseUnit,
            DateTime admStart, DateTime? admSlutt)
        {
            // Delegates unchanged, with no status argument.
            EpjLegemiddelHandler.AddEgenadministreringTarget(admEnkeltdoseValue, admEnkeltdoseUnit, admStart, admSlutt);
        }

        public bool GetNextUtlevertLegemiddel(out string AntEnkeltdoser)
        {
            // The bool and the count are passed back unchanged.
            return EpjLegemiddelHandler.GetNextUtlevertLegemiddel(out AntEnkeltdoser);
        }

        public void AddNextUtlevertLegemiddel(string AntEnkeltdoser)
        {
            // Delegates unchanged to the medication handler.
            EpjLegemiddelHandler.AddNextUtlevertLegemiddel(AntEnkeltdoser);
        }
        #endregion

        #region <infoAvtaleOmLegemiddeladm>
        /// <summary>
        /// Moves to the medication-administration agreement held by the current parent. Whatever
        /// PushTarget reports for the child is returned.
        /// </summary>
        public bool TargetInfoAvtaleOmLegemiddeladm()
        {
            IInfoAvtaleOmLegemiddeladmParent parent = this.GetTarget<IInfoAvtaleOmLegemiddeladmParent>();
            InfoAvtaleOmLegemiddeladm info = parent.InfoAvtaleOmLegemiddeladm;
            return PushTarget(info);
        }

        /// <summary>
        /// Moves to the administration agreement inside the current InfoAvtaleOmLegemiddeladm. It
        /// returns void, so the result of PushTarget is not passed on.
        /// </summary>
        public void TargetAvtaleOmAdmLegemidler()
        {
            InfoAvtaleOmLegemiddeladm info = GetTarget<InfoAvtaleOmLegemiddeladm>();
            AvtaleOmAdmLegemidler avtale = info.__AvtaleOmAdmLegemidler;
            PushTarget(avtale);
        }

        /// <summary>
        /// Reads the administration agreement of the current InfoAvtaleOmLegemiddeladm. It returns
        /// false, with both flags false and merknad null, when there is none. An unset flag reads
        /// as false.
        /// </summary>
        public bool GetAvtaleOmAdmLegemidler(out bool avtaleAdmLegemidler, out bool avtaleAdmMultidose, out string merknad)
        {
            avtaleAdmMultidose = false;
            avtaleAdmLegemidler = false;
            merknad = null;
            InfoAvtaleOmLegemiddeladm info = GetTarget<InfoAvtaleOmLegemiddeladm>();
            AvtaleOmAdmLegemidler avtale = info.__AvtaleOmAdmLegemidler;
            if (avtale != null)
            {
                if (avtale.__AvtaleAdmLegemidlerSpecified)
                {
                    avtaleAdmLegemidler = avtale.__AvtaleAdmLegemidler;
                }
                if (avtale.__AvtaleAdmMultidoseSpecified)
                {
                    avtaleAdmMultidose = avtale.__AvtaleAdmMultidose;
                }
                merknad = avtale.__Merknad;
            }
            // The return value rests on whether the agreement exists, not on the flags it holds.
            return avtale != null;
        }

        /// <summary>
        /// Creates the administration agreement, replaces any earlier one, and pushes it so
        /// AddAdmInstrukserTarget and TargetAdmInstrukser, which ask GetTarget for this type, can
        /// follow.
        /// </summary>
        public void AddAvtaleOmAdmLegemidlerTarget(bool avtaleAdmLegemidler, bool avtaleAdmMultidose, string merknad)
        {
            AvtaleOmAdmLegemidler avtale = new AvtaleOmAdmLegemidler();
            avtale.__AvtaleAdmLegemidler = avtaleAdmLegemidler;
            // Both flags are plain bools and are marked specified on every call.
            avtale.__AvtaleAdmLegemidlerSpecified = true;
            avtale.__AvtaleAdmMultidose = avtaleAdmMultidose;
            avtale.__AvtaleAdmMultidoseSpecified = true;
            avtale.__Merknad = merknad;

            InfoAvtaleOmLegemiddeladm info = GetTarget<InfoAvtaleOmLegemiddeladm>();
            info.__AvtaleOmAdmLegemidler = avtale;
            PushTarget(avtale);
        }

        /// <summary>
        /// Moves to the administration instructions of the current agreement. The child may be
        /// null, and PushTarget's result is returned.
        /// </summary>
        public bool TargetAdmInstrukser()
        {
            AvtaleOmAdmLegemidler avtale = GetTarget<AvtaleOmAdmLegemidler>();
            AdmInstrukser instrukser = avtale.__AdmInstrukser;
            return PushTarget(instrukser);
        }

        /// <summary>
        /// Reads the dispensing form of the current agreement's instructions as a code value. It is
        /// null when there are no instructions.
        /// </summary>
        public void GetAdmInstrukser(out string utleveringsform)
        {
            utleveringsform = null;
            AvtaleOmAdmLegemidler avtale = GetTarget<AvtaleOmAdmLegemidler>();
            AdmInstrukser instrukser = avtale.__AdmInstrukser;
            if (instrukser != null)
            {
                utleveringsform = GetCSValue(instrukser.__Utleveringsform);
            }
        }

        /// <summary>
        /// Creates the instructions on the current agreement, replaces any earlier ones, and pushes
        /// them so AddNextSarskilteTiltak and GetNextSarskilteTiltak can reach them.
        /// </summary>
        public void AddAdmInstrukserTarget(string utleveringsform)
        {
            AdmInstrukser instrukser = new AdmInstrukser();
            // The dispensing form is coded against code_9135_LegemiddelUtleveringsform.
            instrukser.__Utleveringsform = GetCS(MessageCode.KithCode.code_9135_LegemiddelUtleveringsform, utleveringsform);

            AvtaleOmAdmLegemidler avtale = GetTarget<AvtaleOmAdmLegemidler>();
            avtale.__AdmInstrukser = instrukser;
            PushTarget(instrukser);
        }

        /// <summary>
        /// Reads the next special measure of the current instructions. It returns true only when
        /// GetCSValue gives non-null text for what GetNext yields, not merely when an item was
        /// found.
        /// </summary>
        public bool GetNextSarskilteTiltak(out string sarskilTiltak)
        {
            AdmInstrukser instrukser = GetTarget<AdmInstrukser>();
            IEnumerator enumerator = instrukser.SarskilteTiltakEnum;
            CS tiltak = GetNext<CS>(instrukser.__SarskilteTiltakCollection, ref enumerator);
            sarskilTiltak = GetCSValue(tiltak);
            return sarskilTiltak != null;
        }

        /// <summary>
        /// Appends a special measure, coded against code_9136_SarskilteTiltak, to the current
        /// instructions and creates the CS list on the first add. Nothing is pushed.
        /// </summary>
        public void AddNextSarskilteTiltak(string sarskilTiltak)
        {
            CS tiltak = GetCS(MessageCode.KithCode.code_9136_SarskilteTiltak, sarskilTiltak);
            AdmInstrukser instrukser = GetTarget<AdmInstrukser>();
            if (instrukser.__SarskilteTiltakCollection == null)
            {
                instrukser.__SarskilteTiltakCollection = new CSCollection();
            }
            instrukser.__SarskilteTiltakCollection.Add(tiltak);
        }
        #endregion

        #region <tiltaksbeskrivelse>
        /// <summary>
        /// Moves to the single measure description of the current parent. Whatever PushTarget
        /// reports for the child is returned.
        /// </summary>
        public bool TargetTiltaksbeskrivelse()
        {
            ITiltaksbeskrivelseParent parent = this.GetTarget<ITiltaksbeskrivelseParent>();
            Tiltaksbeskrivelse beskrivelse = parent.Tiltaksbeskrivelse;
            return PushTarget(beskrivelse);
        }

        /// <summary>
        /// Moves to the next measure description, first stepping out of a current
        /// Tiltaksbeskrivelse so the collection parent is found.
        /// </summary>
        public bool TargetNextTiltaksbeskrivelse()
        {
            this.StepOutIfCurrentTargetTypeOf<Tiltaksbeskrivelse>();
            ITiltaksbeskrivelseCollectionParent parent = this.GetTarget<ITiltaksbeskrivelseCollectionParent>();
            IEnumerator enumerator = parent.TiltaksbeskrivelseEnum;
            return TargetNext(parent.TiltaksbeskrivelseCollection, ref enumerator);
        }

        /// <summary>
        /// Reads the measure description that must be the current target. The evaluation time is
        /// null unless its Specified flag is set, and the staff category comes back as a code value
        /// only.
        /// </summary>
        public void GetTiltaksbeskrivelse(out string intervensjonTiltaksbeskrivelse, out string KategoriHelsepersonell,
            out DateTime? evalueringsTidspunkt, out string merknad)
        {
            evalueringsTidspunkt = null;
            Tiltaksbeskrivelse beskrivelse = GetTarget<Tiltaksbeskrivelse>();
            merknad = beskrivelse.__Merknad;
            if (beskrivelse.__EvalueringTidspunktSpecified)
            {
                evalueringsTidspunkt = beskrivelse.__EvalueringTidspunkt;
            }
            KategoriHelsepersonell = GetCSValue(beskrivelse.__KategoriHelsepersonell);
            intervensjonTiltaksbeskrivelse = beskrivelse.__IntervensjonTiltakBeskrivelse;
        }

        /// <summary>
        /// Builds a measure description, attaches it as the single child or appends it to the
        /// collection of the current target, and pushes it. Any other target type throws
        /// InvalidTargetException, which names both accepted interfaces.
        /// </summary>
        public void AddTiltaksbeskrivelseTarget(string intervensjonTiltaksbeskrivelse, string kategoriHelsepersonell,
            DateTime? evalueringsTidspunk, string merknad)
        {
            Tiltaksbeskrivelse beskrivelse = new Tiltaksbeskrivelse();
            beskrivelse.__IntervensjonTiltakBeskrivelse = intervensjonTiltaksbeskrivelse;
            // The staff category is coded against code_9060_KategoriHelsepersonell.
            beskrivelse.__KategoriHelsepersonell = GetCS(MessageCode.KithCode.code_9060_KategoriHelsepersonell, kategoriHelsepersonell);
            // A null time leaves the Specified flag false, which GetTiltaksbeskrivelse reads back
            // as null.
            if (evalueringsTidspunk != null)
            {
                beskrivelse.__EvalueringTidspunkt = (DateTime)evalueringsTidspunk;
                beskrivelse.__EvalueringTidspunktSpecified = true;
            }
            beskrivelse.__Merknad = merknad;

            object parent = GetTarget();
            // The single-child form is tested first, so a target offering both interfaces gets its
            // Tiltaksbeskrivelse replaced rather than appended to.
            if (parent is ITiltaksbeskrivelseParent)
            {
                ITiltaksbeskrivelseParent p = (ITiltaksbeskrivelseParent)parent;
                p.Tiltaksbeskrivelse = beskrivelse;
            }
            else if (parent is ITiltaksbeskrivelseCollectionParent)
            {
                ITiltaksbeskrivelseCollectionParent p = (ITiltaksbeskrivelseCollectionParent)parent;
                if (p.TiltaksbeskrivelseCollection == null)
                {
                    // In the collection case the typed list is created on the first add.
                    p.TiltaksbeskrivelseCollection = new TiltaksbeskrivelseCollection();
                }
                p.TiltaksbeskrivelseCollection.Add(beskrivelse);
            }
            else
            {
                throw new InvalidTargetException(parent.GetType(),
                    typeof(ITiltaksbeskrivelseParent),
                    typeof(ITiltaksbeskrivelseCollectionParent));
            }
            PushTarget(beskrivelse);
        }

        /// <summary>
        /// Reads the next intervention code of the current measure. Unlike GetNextSarskilteTiltak,
        /// the result rests on whether a CV was found, not on its text.
        /// </summary>
        public bool GetNextIntervensjonTiltakKode(out string intervensjonTiltakKode)
        {
            Tiltaksbeskrivelse beskrivelse = GetTarget<Tiltaksbeskrivelse>();
            IEnumerator enumerator = beskrivelse.IntervensjonTiltakKodeEnum;
            CV kode = GetNext<CV>(beskrivelse.__IntervensjonTiltakKodeCollection, ref enumerator);
            intervensjonTiltakKode = GetCVValue(kode);
            return kode != null;
        }

        /// <summary>
        /// Appends an intervention code, coded against
        /// code_9132_OppgaverVedLegemiddeladministrering, and creates the list on the first add.
        /// </summary>
        public void AddIntervensjonTiltakKode(string intervensjonTiltakKode)
        {
            CV kode = GetCV(MessageCode.KithCode.code_9132_OppgaverVedLegemiddeladministrering, intervensjonTiltakKode);
            Tiltaksbeskrivelse beskrivelse = GetTarget<Tiltaksbeskrivelse>();
            if (beskrivelse.__IntervensjonTiltakKodeCollection == null)
            {
                beskrivelse.__IntervensjonTiltakKodeCollection = new CVCollection();
            }
            beskrivelse.__IntervensjonTiltakKodeCollection.Add(kode);
        }

        /// <summary>
        /// Reads the next execution record of the current measure without pushing it. All values
        /// are reset first, so a false return leaves them null.
        /// </summary>
        public bool GetNextGjennomforingAvTiltak(out DateTime? utforingsTidspunkt, out bool? tiltakKanTermineres, out string merknad)
        {
            tiltakKanTermineres = null;
            utforingsTidspunkt = null;
            merknad = null;
            Tiltaksbeskrivelse beskrivelse = GetTarget<Tiltaksbeskrivelse>();
            IEnumerator enumerator = beskrivelse.GjennomforingAvTiltakEnum;
            GjennomforingAvTiltak gjennomforing =
                GetNext<GjennomforingAvTiltak>(beskrivelse.__GjennomforingAvTiltakCollection, ref enumerator);
            if (gjennomforing != null)
            {
                if (gjennomforing.__UtfortTidspunktSpecified)
                {
                    utforingsTidspunkt = gjennomforing.__UtfortTidspunkt;
                }
                if (gjennomforing.__TiltakKanTermineresSpecified)
                {
                    tiltakKanTermineres = gjennomforing.__TiltakKanTermineres;
                }
                merknad = gjennomforing.__Merknad;
            }
            return gjennomforing != null;
        }

        /// <summary>
        /// Appends an execution record to the current measure without pushing it. Null time and
        /// null flag each leave their Specified flags false.
        /// </summary>
        public void AddGjennomforingAvTiltak(DateTime? utfortTidspunkt, bool? tiltakKanTermineres, string merknad)
        {
            GjennomforingAvTiltak gjennomforing = new GjennomforingAvTiltak();
            if (utfortTidspunkt != null)
            {
                gjennomforing.__UtfortTidspunkt = (DateTime)utfortTidspunkt;
                gjennomforing.__UtfortTidspunktSpecified = true;
            }
            if (tiltakKanTermineres != null)
            {
                gjennomforing.__TiltakKanTermineres = (bool)tiltakKanTermineres;
                gjennomforing.__TiltakKanTermineresSpecified = true;
            }
            gjennomforing.__Merknad = merknad;

            // The target is fetched after the record is built. A wrong target therefore fails
            // before anything is attached.
            Tiltaksbeskrivelse beskrivelse = GetTarget<Tiltaksbeskrivelse>();
            if (beskrivelse.__GjennomforingAvTiltakCollection == null)
            {
                beskrivelse.__GjennomforingAvTiltakCollection = new GjennomforingAvTiltakCollection();
            }
            beskrivelse.__GjennomforingAvTiltakCollection.Add(gjennomforing);
        }

        /// <summary>
        /// Moves to the planned execution of the current measure. The child may be null, and
        /// PushTarget's result is returned.
        /// </summary>
        public bool TargetPlanlagtGjennomforingTiltak()
        {
            Tiltaksbeskrivelse beskrivelse = GetTarget<Tiltaksbeskrivelse>();
            return PushTarget(beskrivelse.__PlanlagtGjennomforingTiltak);
        }

        /// <summary>
        /// Reads the planned execution that must be the current target and always returns true. The
        /// interval text and its unit both come from one GetPQValue call. The start and end stay
        /// null unless their flags are set.
        /// </summary>
        public bool GetPlanlagtGjennomforingTiltak(out DateTime? planlagtStart, out DateTime? planlagtSlutt,
            out string gjentakelsesIntervall, out string gjentakelsesIntervallEnhet, out bool? etterBehov)
        {
            planlagtSlutt = null;
            planlagtStart = null;
            PlanlagtGjennomforingTiltak planlagt = GetTarget<PlanlagtGjennomforingTiltak>();
            // The as-needed flag is copied without checking __EtterBehovSpecified.
            etterBehov = planlagt.__EtterBehov;
            gjentakelsesIntervall = GetPQValue(planlagt.__GjentagelseIntervall, out gjentakelsesIntervallEnhet);
            if (planlagt.__PlanlagtSluttSpecified)
            {
                planlagtSlutt = planlagt.__PlanlagtSlutt;
            }
            if (planlagt.__PlanlagtStartSpecified)
            {
                planlagtStart = planlagt.__PlanlagtStart;
            }
            return true;
        }

        /// <summary>
        /// Creates the planned execution on the current measure, replaces any earlier one, and
        /// pushes it so AddNextFasteUkedager can reach it.
        /// </summary>
        public void AddPlanlagtGjennomforingTiltakTarget(DateTime? planlagtStart, DateTime? planlagtSlutt,
            string gjentakelsesIntervall, string gjentakelsesIntervallEnhet, bool? etterBehov)
        {
            PlanlagtGjennomforingTiltak planlagt = new PlanlagtGjennomforingTiltak();
            if (planlagtStart != null)
            {
                planlagt.__PlanlagtStart = (DateTime)planlagtStart;
                planlagt.__PlanlagtStartSpecified = true;
            }
            if (planlagtSlutt != null)
            {
                planlagt.__PlanlagtSlutt = (DateTime)planlagtSlutt;
                planlagt.__PlanlagtSluttSpecified = true;
            }
            // An interval is stored only when both text and unit are given. For example, ("2",
            // null) stores no quantity at all, and GetPlanlagtGjennomforingTiltak then reads an
            // absent interval.
            if (gjentakelsesIntervall != null && gjentakelsesIntervallEnhet != null)
            {
                // The unit is coded against code_9081_Tidsenhet.
                planlagt.__GjentagelseIntervall = GetPQ(gjentakelsesIntervall, MessageCode.KithCode.code_9081_Tidsenhet, gjentakelsesIntervallEnhet);
            }
            if (etterBehov != null)
            {
                planlagt.__EtterBehov = (bool)etterBehov;
                planlagt.__EtterBehovSpecified = true;
            }

            Tiltaksbeskrivelse beskrivelse = GetTarget<Tiltaksbeskrivelse>();
            beskrivelse.__PlanlagtGjennomforingTiltak = planlagt;
            PushTarget(planlagt);
        }

        /// <summary>
        /// Reads the next fixed weekday of the current planned execution as a code value. It
        /// returns false with ukedag null when GetNext yields nothing.
        /// </summary>
        public bool GetNextFasteUkedager(out string ukedag)
        {
            ukedag = null;
            PlanlagtGjennomforingTiltak planlagt = GetTarget<PlanlagtGjennomforingTiltak>();
            IEnumerator enumerator = planlagt.FasteUkedagerEnum;
            // This uses the FasteUkedagerCollection property, not a __ field, and
            // AddNextFasteUkedager writes through the same property.
            CS dag = GetNext<CS>(planlagt.FasteUkedagerCollection, ref enumerator);
            if (dag == null)
                return false;

            ukedag = GetCSValue(dag);
            return true;
        }

        /// <summary>
        /// Appends a weekday, coded against code_9082_Ukedag, and creates the list on the first
        /// add. Nothing is pushed.
        /// </summary>
        public void AddNextFasteUkedager(string ukedag)
        {
            PlanlagtGjennomforingTiltak planlagt = GetTarget<PlanlagtGjennomforingTiltak>();
            CS dag = GetCS(MessageCode.KithCode.code_9082_Ukedag, ukedag);
            if (planlagt.FasteUkedagerCollection == null)
            {
                planlagt.FasteUkedagerCollection = new CSCollection();
            }
            planlagt.FasteUkedagerCollection.Add(dag);
        }
        #endregion

        #region <infoVurderinger>
        /// <summary>
        /// Appends a new assessment group to the current collection parent, creating the list on
        /// the first add, and pushes it so AddInnholdVurderingTarget can follow.
        /// </summary>
        public void AddInfoVurderingerTarget()
        {
            IInfoVurderingerCollectionParent parent = this.GetTarget<IInfoVurderingerCollectionParent>();
            InfoVurderinger vurderinger = new InfoVurderinger();
            if (parent.InfoVurderingerCollection == null)
            {
                parent.InfoVurderingerCollection = new InfoVurderingerCollection();
            }
            parent.InfoVurderingerCollection.Add(vurderinger);
            PushTarget(vurderinger);
        }

        /// <summary>
        /// Moves to the next assessment group, first stepping out of a current InfoVurderinger so
        /// the collection parent is found.
        /// </summary>
        public bool TargetNextInfoVurderinger()
        {
            this.StepOutIfCurrentTargetTypeOf<InfoVurderinger>();
            IInfoVurderingerCollectionParent parent = this.GetTarget<IInfoVurderingerCollectionParent>();
            IEnumerator enumerator = parent.InfoVurderingerEnum;
            return TargetNext(parent.InfoVurderingerCollection, ref enumerator);
        }

        /// <summary>
        /// Moves to the assessment content of the current group. It returns void, so the result of
        /// PushTarget is not passed on.
        /// </summary>
        public void TargetInnholdVurdering()
        {
            InfoVurderinger vurderinger = GetTarget<InfoVurderinger>();
            PushTarget(vurderinger.__InnholdVurdering);
        }

        /// <summary>
        /// Reads the assessment content that must be the current target. Both dates stay null
        /// unless their flags are set, and the staff category comes back as a code value only.
        /// </summary>
        public void GetInnholdVurdering(out string vurderingGjelder, out DateTime? fraDato, out DateTime? tilDato,
            out string kategoriHelsepersonell)
        {
            tilDato = null;
            fraDato = null;
            InnholdVurdering innhold = GetTarget<InnholdVurdering>();
            vurderingGjelder = innhold.__VurderingenGjelder;
            if (innhold.__FraDatoSpecified)
            {
                fraDato = innhold.__FraDato;
            }
            if (innhold.__TilDatoSpecified)
            {
                tilDato = innhold.__TilDato;
            }
            kategoriHelsepersonell = GetCSValue(innhold.__KategoriHelsepersonell);
        }

        /// <summary>
        /// Creates the assessment content of the current group, replaces any earlier one, and
        /// pushes it so the Enkeltvurdering methods, which ask GetTarget for InnholdVurdering, can
        /// follow.
        /// </summary>
        public void AddInnholdVurderingTarget(string vurderingGjelder, DateTime? fraDato, DateTime? tilDato,
            string kategoriHelsepersonell)
        {
            InfoVurderinger vurderinger = GetTarget<InfoVurderinger>();
            InnholdVurdering innhold = new InnholdVurdering();
            innhold.__VurderingenGjelder = vurderingGjelder;
            if (fraDato != null)
            {
                innhold.__FraDato = (DateTime)fraDato;
                innhold.__FraDatoSpecified = true;
            }
            if (tilDato != null)
            {
                innhold.__TilDato = (DateTime)tilDato;
                innhold.__TilDatoSpecified = true;
            }
            // The staff category uses the same table as the measure descriptions,
            // code_9060_KategoriHelsepersonell.
            innhold.__KategoriHelsepersonell = GetCS(MessageCode.KithCode.code_9060_KategoriHelsepersonell, kategoriHelsepersonell);
            vurderinger.__InnholdVurdering = innhold;
            PushTarget(innhold);
        }

        /// <summary>
        /// Reads the next keyword from the current IStikkordCollectionParent. Because the items are
        /// strings, a null entry and the end of the list both give false.
        /// </summary>
        public bool GetNextStikkord(out string stikkord)
        {
            IStikkordCollectionParent parent = this.GetTarget<IStikkordCollectionParent>();
            IEnumerator enumerator = parent.StikkordEnum;
            stikkord = GetNext<string>(parent.StikkordCollection, ref enumerator);
            return stikkord != null;
        }

        /// <summary>
        /// Appends a keyword to the current parent's list and creates the list on the first add.
        /// Duplicates are kept, since nothing is checked.
        /// </summary>
        public void AddStikkord(string stikkord)
        {
            IStikkordCollectionParent parent = this.GetTarget<IStikkordCollectionParent>();
            if (parent.StikkordCollection == null)
            {
                parent.StikkordCollection = new StikkordCollection();
            }
            parent.StikkordCollection.Add(stikkord);
        }

        /// <summary>
        /// Reads the next single assessment of the current content without pushing it. Both coded
        /// values come back with their code systems, and a false return leaves all five values
        /// null.
        /// </summary>
        public bool GetNextEnkeltvurdering(out string funksjonsomrade, out string funksjonsomradeKodeverk,
            out string kodetVurdering, out string kodetVurderingKodeverk, out string vurderingTekst)
        {
            funksjonsomrade = null;
            funksjonsomradeKodeverk = null;
            kodetVurdering = null;
            kodetVurderingKodeverk = null;
            vurderingTekst = null;
            InnholdVurdering innhold = GetTarget<InnholdVurdering>();
            IEnumerator enumerator = innhold.EnkeltvurderingEnum;
            Enkeltvurdering vurdering = GetNext<Enkeltvurdering>(innhold.__EnkeltvurderingCollection, ref enumerator);
            if (vurdering != null)
            {
                funksjonsomrade = GetCVValue(vurdering.__Funksjonsomraade);
                funksjonsomradeKodeverk = GetCVKodeverk(vurdering.__Funksjonsomraade);
                kodetVurdering = GetCVValue(vurdering.__KodetVurdering);
                kodetVurderingKodeverk = GetCVKodeverk(vurdering.__KodetVurdering);
                vurderingTekst = vurdering.__VurderingTekst;
            }
            return vurdering != null;
        }

        /// <summary>
        /// Appends a single assessment to the current content. Both coded values take their code
        /// system from the caller instead of a fixed table.
        /// </summary>
        public void AddEnkeltvurdering(string funksjonsomrade, string funksjonsomradeKodeverk,
            string kodetVurdering, string kodetVurderingKodeverk, string vurderingTekst)
        {
            Enkeltvurdering vurdering = new Enkeltvurdering();
            vurdering.__Funksjonsomraade = GetCV(funksjonsomradeKodeverk, funksjonsomrade);
            vurdering.__KodetVurdering = GetCV(kodetVurderingKodeverk, kodetVurdering);
            vurdering.__VurderingTekst = vurderingTekst;

            // The target is fetched after the assessment is built. A wrong target therefore fails
            // before anything is attached.
            InnholdVurdering innhold = GetTarget<InnholdVurdering>();
            if (innhold.__EnkeltvurderingCollection == null)
            {
                innhold.__EnkeltvurderingCollection = new EnkeltvurderingCollection();
            }
            innhold.__EnkeltvurderingCollection.Add(vurdering);
        }
        #endregion

        #region <iverksatteTiltak>
        /// <summary>
        /// Pushes whatever the enumerator gives, so a false return means the list is exhausted. It
        /// steps out of a previous measure first.
        /// </summary>
        public bool TargetNextIverksatteTiltak()
        {
            // Stepping out first brings the Sykepleierdokumentasjon back as the target, which the
            // next step requires.
            StepOutIfCurrentTargetTypeOf<IverksatteTiltak>();
            Sykepleierdokumentasjon dok = GetTarget<Sykepleierdokumentasjon>();
            IEnumerator enumerator = dok.IverksatteTiltakEnum;
            // The item is fetched with GetNext and pushed directly, rather than going through
            // TargetNext as the other TargetNext methods here do.
            IverksatteTiltak tiltak = GetNext<IverksatteTiltak>(dok.__IverksatteTiltakCollection, ref enumerator);
            return PushTarget(tiltak);
        }

        /// <summary>
        /// Appends a new implemented measure to the current nursing documentation, creating the
        /// list on the first add, and pushes it.
        /// </summary>
        public void AddIverksatteTiltakTarget()
        {
            Sykepleierdokumentasjon dok = GetTarget<Sykepleierdokumentasjon>();
            if (dok.__IverksatteTiltakCollection == null)
            {
                dok.__IverksatteTiltakCollection = new IverksatteTiltakCollection();
            }
            IverksatteTiltak tiltak = new IverksatteTiltak();
            dok.__IverksatteTiltakCollection.Add(tiltak);
            PushTarget(tiltak);
        }
        #endregion

        #region <opplysningerAndreFaggrupper>
        /// <summary>
        /// Creates information from other professional groups under the current target, as its
        /// single child or appended to its collection, and pushes it. The single-child form is
        /// tested first. Any other target type throws InvalidTargetException.
        /// </summary>
        public void AddOpplysningerAndreFaggrupperTarget()
        {
            OpplysningerAndreFaggrupper opplysninger = new OpplysningerAndreFaggrupper();
            object parent = GetTarget();
            if (parent is IOpplysningerAndreFaggrupperParent)
            {
                IOpplysningerAndreFaggrupperParent p = (IOpplysningerAndreFaggrupperParent)parent;
                p.OpplysningerAndreFaggrupper = opplysninger;
            }
            else if (parent is IOpplysningerAndreFaggrupperCollectionParent)
            {
                IOpplysningerAndreFaggrupperCollectionParent p = (IOpplysningerAndreFaggrupperCollectionParent)parent;
                if (p.OpplysningerAndreFaggrupperCollection == null)
                {
                    // In the collection case the typed list is created on the first add.
                    p.OpplysningerAndreFaggrupperCollection = new OpplysningerAndreFaggrupperCollection();
                }
                p.OpplysningerAndreFaggrupperCollection.Add(opplysninger);
            }
            else
            {
                throw new InvalidTargetException(parent.GetType(),
                    typeof(IOpplysningerAndreFaggrupperParent),
                    typeof(IOpplysningerAndreFaggrupperCollectionParent));
            }
            PushTarget(opplysninger);
        }

        /// <summary>
        /// Moves to the single other-professions element of the current parent. Whatever PushTarget
        /// reports for the child is returned.
        /// </summary>
        public bool TargetOpplysningerAndreFaggrupper()
        {
            IOpplysningerAndreFaggrupperParent parent = this.GetTarget<IOpplysningerAndreFaggrupperParent>();
            OpplysningerAndreFaggrupper opplysninger = parent.OpplysningerAndreFaggrupper;
            return PushTarget(opplysninger);
        }

        /// <summary>
        /// Moves to the next other-professions element, first stepping out of a current
        /// OpplysningerAndreFaggrupper so the collection parent is found.
        /// </summary>
        public bool TargetNextOpplysningerAndreFaggrupper()
        {
            this.StepOutIfCurrentTargetTypeOf<OpplysningerAndreFaggrupper>();
            IOpplysningerAndreFaggrupperCollectionParent parent =
                this.GetTarget<IOpplysningerAndreFaggrupperCollectionParent>();
            IEnumerator enumerator = parent.OpplysningerAndreFaggrupperEnum;
            return TargetNext(parent.OpplysningerAndreFaggrupperCollection, ref enumerator);
        }
        #endregion

        #region <anbefaltVidereTiltak>
        /// <summary>
        /// Moves to the next recommended measure. It reads through the
        /// IAnbefaltVidereTiltakCollectionParent interface, while AddAnbefaltVidereTiltakTarget
        /// writes straight into Sykepleierdokumentasjon's field.
        /// </summary>
        public bool TargetNextAnbefaltVidereTiltak()
        {
            this.StepOutIfCurrentTargetTypeOf<AnbefaltVidereTiltak>();
            IAnbefaltVidereTiltakCollectionParent parent = this.GetTarget<IAnbefaltVidereTiltakCollectionParent>();
            IEnumerator enumerator = parent.AnbefaltVidereTiltakEnum;
            return TargetNext(parent.AnbefaltVidereTiltakCollection, ref enumerator);
        }

        /// <summary>
        /// Appends a recommended measure to the current nursing documentation, creating the list on
        /// the first add, and pushes it.
        /// </summary>
        public void AddAnbefaltVidereTiltakTarget()
        {
            Sykepleierdokumentasjon dok = GetTarget<Sykepleierdokumentasjon>();
            if (dok.__AnbefaltVidereTiltakCollection == null)
            {
                dok.__AnbefaltVidereTiltakCollection = new AnbefaltVidereTiltakCollection();
            }
            AnbefaltVidereTiltak tiltak = new AnbefaltVidereTiltak();
            dok.__AnbefaltVidereTiltakCollection.Add(tiltak);
            PushTarget(tiltak);
        }
        #endregion

        #region <infoMaalForventetRes>
        /// <summary>
        /// Appends a goal entry to the current nursing documentation, creating the list on the
        /// first add, and pushes it so AddInnholdMaaldokumentTarget can fill it.
        /// </summary>
        public void AddInfoMaalForventetResTarget()
        {
            Sykepleierdokumentasjon dok = GetTarget<Sykepleierdokumentasjon>();
            if (dok.__InfoMaalForventetResCollection == null)
            {
                dok.__InfoMaalForventetResCollection = new InfoMaalForventetResCollection();
            }
            InfoMaalForventetRes maal = new InfoMaalForventetRes();
            dok.__InfoMaalForventetResCollection.Add(maal);
            PushTarget(maal);
        }

        /// <summary>
        /// Moves to the next goal entry, first stepping out of a current InfoMaalForventetRes so
        /// the nursing documentation is the target. The collection is read through the
        /// InfoMaalForventetResCollection property.
        /// </summary>
        public bool TargetNextInfoMaalForventetRes()
        {
            this.StepOutIfCurrentTargetTypeOf<InfoMaalForventetRes>();
            Sykepleierdokumentasjon dok = GetTarget<Sykepleierdokumentasjon>();
            IEnumerator enumerator = dok.InfoMaalForventetResEnum;
            return TargetNext(dok.InfoMaalForventetResCollection, ref enumerator);
        }

        /// <summary>
        /// Reads the goal document of the current goal entry. The document must exist, because its
        /// fields are read without a null check. The three dates are copied without their Specified
        /// flags, and the coded values come back as values only.
        /// </summary>
        public void GetInnholdMaaldokument(out string maalForventetResultat, out string forventetGradMaaloppnaaelse,
            out string beskrivelse, out string kategoriHelsepersonell, out DateTime? forventesOppnaadd,
            out DateTime? fraDato, out DateTime? tilDato)
        {
            InfoMaalForventetRes maal = GetTarget<InfoMaalForventetRes>();
            InnholdMaaldokument innhold = maal.__InnholdMaaldokument;
            tilDato = innhold.__TilDato;
            fraDato = innhold.__FraDato;
            forventesOppnaadd = innhold.__ForventesOppnaadd;
            kategoriHelsepersonell = GetCSValue(innhold.__KategoriHelsepersonell);
            beskrivelse = innhold.__Beskrivelse;
            forventetGradMaaloppnaaelse = GetCVValue(innhold.__ForventetGradMaaloppnaaelse);
            maalForventetResultat = GetCVValue(innhold.__MaalForventetResultat);
        }

        /// <summary>
        /// Creates the goal document of the current goal entry, replaces any earlier one, and
        /// pushes it. Both coded values take their code system from the caller, and the staff
        /// category uses code_9060_KategoriHelsepersonell.
        /// </summary>
        public void AddInnholdMaaldokumentTarget(string maalForventetResultat, string maalForventetResultatKodeverk,
            string forventetGradMaaloppnaaelse, string forventetGradMaaloppnaaelseKodeverk, string beskrivelse,
            string kategoriHelsepersonell, DateTime? forventesOppnaadd, DateTime? fraDato, DateTime? tilDato)
        {
            InnholdMaaldokument innhold = new InnholdMaaldokument();
            innhold.__MaalForventetResultat = GetCV(maalForventetResultatKodeverk, maalForventetResultat);
            innhold.__ForventetGradMaaloppnaaelse = GetCV(forventetGradMaaloppnaaelseKodeverk, forventetGradMaaloppnaaelse);
            innhold.__Beskrivelse = beskrivelse;
            innhold.__KategoriHelsepersonell = GetCS(MessageCode.KithCode.code_9060_KategoriHelsepersonell, kategoriHelsepersonell);
            // Each date is marked specified only when given. Only fraDato passes through
            // GetDateTime first, while forventesOppnaadd and tilDato are stored as given.
            if (forventesOppnaadd != null)
            {
                innhold.__ForventesOppnaadd = (DateTime)forventesOppnaadd;
                innhold.__ForventesOppnaaddSpecified = true;
            }
            if (fraDato != null)
            {
                innhold.__FraDato = GetDateTime((DateTime)fraDato);
                innhold.__FraDatoSpecified = true;
            }
            if (tilDato != null)
            {
                innhold.__TilDato = (DateTime)tilDato;
                innhold.__TilDatoSpecified = true;
            }

            InfoMaalForventetRes maal = GetTarget<InfoMaalForventetRes>();
            maal.__InnholdMaaldokument = innhold;
            PushTarget(innhold);
        }
        #endregion

        #region <ansvarlig>
        /// <summary>
        /// Moves to the single responsible person of the current parent. Whatever PushTarget
        /// reports for the child is returned.
        /// </summary>
        public bool TargetAnsvarlig()
        {
            IAnsvarligParent parent = this.GetTarget<IAnsvarligParent>();
            Ansvarlig ansvarlig = parent.Ansvarlig;
            return PushTarget(ansvarlig);
        }

        /// <summary>
        /// Moves to the next responsible person, first stepping out of a current Ansvarlig so the
        /// collection parent is found.
        /// </summary>
        public bool TargetNextAnsvarlig()
        {
            this.StepOutIfCurrentTargetTypeOf<Ansvarlig>();
            IAnsvarligCollectionParent parent = this.GetTarget<IAnsvarligCollectionParent>();
            IEnumerator enumerator = parent.AnsvarligEnum;
            return TargetNext(parent.AnsvarligCollection, ref enumerator);
        }

        /// <summary>
        /// Reads the responsible person held by the current IAnsvarligParent, not an Ansvarlig that
        /// is itself the target. That child must exist, because its fields are read without a null
        /// check.
        /// </summary>
        public void GetAnsvarlig(out string typeHendelse, out DateTime? tidspunktForHendelse, out bool ekstern, out string merknad)
        {
            // Preset so an unset time gives null and an unset external flag gives false.
            tidspunktForHendelse = null;
            ekstern = false;
            IAnsvarligParent parent = this.GetTarget<IAnsvarligParent>();
            Ansvarlig ansvarlig = parent.Ansvarlig;
            if (ansvarlig.__TidspunktForHendelseSpecified)
            {
                tidspunktForHendelse = ansvarlig.__TidspunktForHendelse;
            }
            typeHendelse = GetCVValue(ansvarlig.__TypeHendelse);
            merknad = ansvarlig.__Merknad;
            if (ansvarlig.__EksternSpecified)
            {
                ekstern = ansvarlig.__Ekstern;
            }
        }

        /// <summary>
        /// Reads the next responsible person from a collection parent without pushing it. A false
        /// return leaves every value null or false.
        /// </summary>
        public bool GetNextAnsvarlig(out string typeHendelse, out DateTime? tidspunktForHendelse, out bool ekstern, out string merknad)
        {
            tidspunktForHendelse = null;
            ekstern = false;
            IAnsvarligCollectionParent parent = this.GetTarget<IAnsvarligCollectionParent>();
            IEnumerator enumerator = parent.AnsvarligEnum;
            Ansvarlig ansvarlig = GetNext<Ansvarlig>(parent.AnsvarligCollection, ref enumerator);
            // The string outputs are assigned only on this path and after the item is read, since
            // every exit must leave each out value set.
            if (ansvarlig == null)
            {
                typeHendelse = null;
                merknad = null;
                return false;
            }
            if (ansvarlig.__TidspunktForHendelseSpecified)
            {
                tidspunktForHendelse = ansvarlig.__TidspunktForHendelse;
            }
            typeHendelse = GetCVValue(ansvarlig.__TypeHendelse);
            merknad = ansvarlig.__Merknad;
            if (ansvarlig.__EksternSpecified)
            {
                ekstern = ansvarlig.__Ekstern;
            }
            return true;
        }

        /// <summary>
        /// Builds a responsible person and attaches it as the single child or appends it to the
        /// collection of the current target, then pushes it. The event type uses
        /// code_9131_TypeHendelse. Any other target type throws InvalidTargetException.
        /// </summary>
        public void AddAnsvarligTarget(string typeHendelse, DateTime? tidspunktForHendelse, bool ekstern, string merknad)
        {
            Ansvarlig ansvarlig = new Ansvarlig();
            ansvarlig.__TypeHendelse = GetCV(MessageCode.KithCode.code_9131_TypeHendelse, typeHendelse);
            if (tidspunktForHendelse != null)
            {
                // The event time passes through GetDateTime and is marked specified only when
                // given.
                ansvarlig.__TidspunktForHendelse = GetDateTime((DateTime)tidspunktForHendelse);
                ansvarlig.__TidspunktForHendelseSpecified = true;
            }
            // The external flag is a plain bool, so it is marked specified on every call.
            ansvarlig.__Ekstern = ekstern;
            ansvarlig.__EksternSpecified = true;
            ansvarlig.__Merknad = merknad;

            object parent = GetTarget();
            if (parent is IAnsvarligParent)
            {
                IAnsvarligParent p = (IAnsvarligParent)parent;
                p.Ansvarlig = ansvarlig;
            }
            else if (parent is IAnsvarligCollectionParent)
            {
                IAnsvarligCollectionParent p = (IAnsvarligCollectionParent)parent;
                if (p.AnsvarligCollection == null)
                {
                    // In the collection case the typed list is created on the first add.
                    p.AnsvarligCollection = new AnsvarligCollection();
                }
                p.AnsvarligCollection.Add(ansvarlig);
            }
            else
            {
                throw new InvalidTargetException(parent.GetType(),
                    typeof(IAnsvarligParent),
                    typeof(IAnsvarligCollectionParent));
            }
            PushTarget(ansvarlig);
        }
        #endregion

        #region <infoKartleggingFunksjonsniva>
        /// <summary>
        /// Moves to the function-level survey of the current parent. Whatever PushTarget reports
        /// for the child is returned.
        /// </summary>
        public bool TargetInfoKartleggingFunksjonsniva()
        {
            IInfoKartleggingFunksjonsnivaParent parent = this.GetTarget<IInfoKartleggingFunksjonsnivaParent>();
            InfoKartleggingFunksjonsniva kartlegging = parent.InfoKartleggingFunksjonsniva;
            return PushTarget(kartlegging);
        }

        /// <summary>
        /// Creates the function-level survey on the current parent, replaces any earlier one, and
        /// pushes it so the SamletVurdering and KartlagtFunksjon methods can reach it.
        /// </summary>
        public void AddInfoKartleggingFunksjonsnivaTarget()
        {
            IInfoKartleggingFunksjonsnivaParent parent = this.GetTarget<IInfoKartleggingFunksjonsnivaParent>();
            parent.InfoKartleggingFunksjonsniva = new InfoKartleggingFunksjonsniva();
            PushTarget(parent.InfoKartleggingFunksjonsniva);
        }

        /// <summary>
        /// Reads the overall assessment of the current survey. The assessment must exist, because
        /// its fields are read without a null check. The care-load number becomes text through
        /// GetDecimal only when its flag is set, and otherwise stays null.
        /// </summary>
        public void GetSamletVurderingFunksjonsniva(out string pleietyngde, out string vurderingPleietyngde, out string merkad)
        {
            pleietyngde = null;
            InfoKartleggingFunksjonsniva kartlegging = GetTarget<InfoKartleggingFunksjonsniva>();
            SamletVurderingFunksjonsniva samlet = kartlegging.__SamletVurderingFunksjonsniva;
            merkad = samlet.__Merknad;
            vurderingPleietyngde = samlet.__VurderingPleietyngde;
            if (samlet.__PleietyngdeSpecified)
            {
                pleietyngde = GetDecimal(samlet.__Pleietyngde);
            }
        }

        /// <summary>
        /// Sets the overall assessment of the current survey and replaces any earlier one. The care
        /// load is converted by GetDecimal and marked specified for any input, including null.
        /// </summary>
        public void AddSamletVurderingFunksjonsniva(string pleietyngde, string vurderingPleietyngde, string merknad)
        {
            SamletVurderingFunksjonsniva samlet = new SamletVurderingFunksjonsniva();
            samlet.__Pleietyngde = GetDecimal(pleietyngde);
            samlet.__PleietyngdeSpecified = true;
            samlet.__VurderingPleietyngde = vurderingPleietyngde;
            samlet.__Merknad = merknad;

            InfoKartleggingFunksjonsniva kartlegging = GetTarget<InfoKartleggingFunksjonsniva>();
            kartlegging.__SamletVurderingFunksjonsniva = samlet;
        }

        /// <summary>
        /// Reads the next surveyed function of the current survey without pushing it. The function
        /// variable comes back as a code value only.
        /// </summary>
        public bool GetNextKartlagtFunksjon(out string funksjonsvariabel, out string vurdering, out string merknad)
        {
            InfoKartleggingFunksjonsniva kartlegging = GetTarget<InfoKartleggingFunksjonsniva>();
            IEnumerator enumerator = kartlegging.KartlagtFunksjonEnum;
            KartlagtFunksjon funksjon = GetNext<KartlagtFunksjon>(kartlegging.__KartlagtFunksjonCollection, ref enumerator);
            // These are assigned after GetNext. A false return still leaves all three null.
            merknad = null;
            vurdering = null;
            funksjonsvariabel = null;
            if (funksjon != null)
            {
                merknad = funksjon.__Merknad;
                vurdering = funksjon.__Vurdering;
                funksjonsvariabel = GetCVValue(funksjon.__Funksjonsvariabel);
            }
            return funksjon != null;
        }

        /// <summary>
        /// Appends a surveyed function, coded against code_9111_iPLOSFunksjonsvariabel, and creates
        /// the list on the first add. Nothing is pushed.
        /// </summary>
        public void AddKartlagtFunksjon(string funksjonsvariabel, string vurdering, string merknad)
        {
            KartlagtFunksjon funksjon = new KartlagtFunksjon();
            funksjon.__Vurdering = vurdering;
            funksjon.__Merknad = merknad;
            funksjon.__Funksjonsvariabel = GetCV(MessageCode.KithCode.code_9111_iPLOSFunksjonsvariabel, funksjonsvariabel);

            InfoKartleggingFunksjonsniva kartlegging = GetTarget<InfoKartleggingFunksjonsniva>();
            if (kartlegging.__KartlagtFunksjonCollection == null)
            {
                kartlegging.__KartlagtFunksjonCollection = new KartlagtFunksjonCollection();
            }
            kartlegging.__KartlagtFunksjonCollection.Add(funksjon);
        }
        #endregion

        #region <infoInformasjonGitt>
        /// <summary>
        /// Moves to the information-given element held by the parent's InformasjonGitt property,
        /// which holds an InfoInformasjonGitt. Whatever PushTarget reports for it is returned.
        /// </summary>
        public bool TargetInfoInformasjonGitt()
        {
            IInfoInformasjonGittParent parent = this.GetTarget<IInfoInformasjonGittParent>();
            return PushTarget(parent.InformasjonGitt);
        }

        /// <summary>
        /// Creates an information-given group under the current target, as its single child or
        /// appended to its collection, and pushes it so AddInformasjonGittTarget can add entries.
        /// Any other target type throws InvalidTargetException.
        /// </summary>
        public void AddInfoInformasjonGittTarget()
        {
            InfoInformasjonGitt info = new InfoInformasjonGitt();
            object parent = GetTarget();
            if (parent is IInfoInformasjonGittParent)
            {
                IInfoInformasjonGittParent p = (IInfoInformasjonGittParent)parent;
                p.InformasjonGitt = info;
            }
            else if (parent is IInfoInformasjonGittCollectionParent)
            {
                IInfoInformasjonGittCollectionParent p = (IInfoInformasjonGittCollectionParent)parent;
                if (p.InfoInformasjonGittCollection == null)
                {
                    // In the collection case a plain ArrayList is created on the first add.
                    p.InfoInformasjonGittCollection = new ArrayList();
                }
                p.InfoInformasjonGittCollection.Add(info);
            }
            else
            {
                throw new InvalidTargetException(parent.GetType(),
                    typeof(IInfoInformasjonGittParent),
                    typeof(IInfoInformasjonGittCollectionParent));
            }
            PushTarget(info);
        }

        /// <summary>
        /// Moves to the next information-given group, first stepping out of a current
        /// InfoInformasjonGitt so the collection parent is found.
        /// </summary>
        public bool TargetNextInfoInformasjonGitt()
        {
            this.StepOutIfCurrentTargetTypeOf<InfoInformasjonGitt>();
            IInfoInformasjonGittCollectionParent parent = this.GetTarget<IInfoInformasjonGittCollectionParent>();
            IEnumerator enumerator = parent.InfoInformasjonGittEnum;
            return TargetNext(parent.InfoInformasjonGittCollection, ref enumerator);
        }

        /// <summary>
        /// Moves to the next entry inside the current information-given group, first stepping out
        /// of a current InformasjonGitt so the group is the target again.
        /// </summary>
        public bool TargetNextInformasjonGitt()
        {
            this.StepOutIfCurrentTargetTypeOf<InformasjonGitt>();
            InfoInformasjonGitt info = GetTarget<InfoInformasjonGitt>();
            IEnumerator enumerator = info.InformasjonGittEnum;
            return TargetNext(info.InformasjonGittCollection, ref enumerator);
        }

        /// <summary>
        /// Reads the entry that must be the current target. The date and the oral flag are copied
        /// without checking their Specified flags, and the type comes back as a code value only.
        /// </summary>
        public void GetInformasjonGitt(out string typeInformasjon, out string beskrivelseInformasjon,
            out bool muntligInformasjon, out DateTime? informasjonGittDato)
        {
            InformasjonGitt gitt = GetTarget<InformasjonGitt>();
            informasjonGittDato = gitt.__InformasjonGittDato;
            muntligInformasjon = gitt.__MuntligInformasjon;
            beskrivelseInformasjon = gitt.__BeskrivelseInformasjon;
            typeInformasjon = GetCVValue(gitt.__TypeInformasjon);
        }

        /// <summary>
        /// Appends an entry to the current information-given group, creating the list on the first
        /// add, and pushes it. The type uses code_9502_TypeInformasjon.
        /// </summary>
        public void AddInformasjonGittTarget(string typeInformasjon, string beskrivelseInformasjon,
            bool muntligInformasjon, DateTime? informasjonGittDato)
        {
            InformasjonGitt gitt = new InformasjonGitt();
            gitt.__TypeInformasjon = GetCV(MessageCode.KithCode.code_9502_TypeInformasjon, typeInformasjon);
            gitt.__BeskrivelseInformasjon = beskrivelseInformasjon;
            gitt.__MuntligInformasjon = muntligInformasjon;
            // The oral flag is a plain bool, so it is marked specified on every call.
            gitt.__MuntligInformasjonSpecified = true;
            if (informasjonGittDato != null)
            {
                // The date passes through GetDateTime and is marked specified only when given.
                gitt.__InformasjonGittDato = GetDateTime((DateTime)informasjonGittDato);
                gitt.__InformasjonGittDatoSpecified = true;
            }

            InfoInformasjonGitt info = GetTarget<InfoInformasjonGitt>();
            if (info.__InformasjonGittCollection == null)
            {
                info.__InformasjonGittCollection = new InformasjonGittCollection();
            }
            info.__InformasjonGittCollection.Add(gitt);
            PushTarget(gitt);
        }
        #endregion

        #region <assistertKommunikasjon>
        /// <summary>
        /// Moves to the next assisted-communication group, first stepping out of a current
        /// InfoAssistertKommunikasjon so the collection parent is found.
        /// </summary>
        public bool TargetNextInfoAssistertKommunikasjon()
        {
            this.StepOutIfCurrentTargetTypeOf<InfoAssistertKommunikasjon>();
            IInfoAssistertKommunikasjonCollectionParent parent =
                this.GetTarget<IInfoAssistertKommunikasjonCollectionParent>();
            IEnumerator enumerator = parent.InfoAssistertKommunikasjonCollectionEnum;
            return TargetNext(parent.InfoAssistertKommunikasjonCollection, ref enumerator);
        }

        /// <summary>
        /// Appends an assisted-communication group to the current collection parent, creating an
        /// ArrayList on the first add, and pushes it.
        /// </summary>
        public void AddInfoAssistertKommunikasjonTarget()
        {
            IInfoAssistertKommunikasjonCollectionParent parent =
                this.GetTarget<IInfoAssistertKommunikasjonCollectionParent>();
            InfoAssistertKommunikasjon info = new InfoAssistertKommunikasjon();
            if (parent.InfoAssistertKommunikasjonCollection == null)
            {
                parent.InfoAssistertKommunikasjonCollection = new ArrayList();
            }
            parent.InfoAssistertKommunikasjonCollection.Add(info);
            PushTarget(info);
        }

        /// <summary>
        /// Moves to the single assisted communication of the current parent. It returns void, so
        /// the result of PushTarget is not passed on.
        /// </summary>
        public void TargetAssistertKommunikasjon()
        {
            IAssistertKommunikasjonSingleParent parent = this.GetTarget<IAssistertKommunikasjonSingleParent>();
            AssistertKommunikasjon kommunikasjon = parent.AssistertKommunikasjon;
            PushTarget(kommunikasjon);
        }

        /// <summary>
        /// Moves to the next assisted communication, first stepping out of a current
        /// AssistertKommunikasjon so the collection parent is found.
        /// </summary>
        public bool TargetNextAssistertKommunikasjon()
        {
            StepOutIfCurrentTargetTypeOf<AssistertKommunikasjon>();
            IAssistertKommunikasjonCollectionParent parent = this.GetTarget<IAssistertKommunikasjonCollectionParent>();
            IEnumerator enumerator = parent.AssistertKommunikasjonCollectionEnum;
            return TargetNext(parent.AssistertKommunikasjonCollection, ref enumerator);
        }

        /// <summary>
        /// Reads assisted communication from the single-child parent when GetNonMandatoryTarget
        /// finds one holding a child. Otherwise it reads from an AssistertKommunikasjon that is
        /// itself the target, for example one reached by TargetNextAssistertKommunikasjon.
        /// </summary>
        public void GetAssistertKommunikasjon(out bool? horselsvikt, out bool? synsvikt, out string behovTolkSprak,
            out DateTime? behovOpphortDato, out string merknad)
        {
            AssistertKommunikasjon kommunikasjon = null;
            IAssistertKommunikasjonSingleParent parent = GetNonMandatoryTarget<IAssistertKommunikasjonSingleParent>();
            if (parent != null)
            {
                kommunikasjon = parent.AssistertKommunikasjon;
            }
            // The fallback also covers a single-child parent whose child is null.
            if (kommunikasjon == null)
            {
                kommunikasjon = GetTarget<AssistertKommunikasjon>();
            }
            // An unset flag gives false, not null, even though the out type is nullable.
            horselsvikt = kommunikasjon.__HorselsviktSpecified ? kommunikasjon.__Horselsvikt : false;
            synsvikt = kommunikasjon.__SynsviktSpecified ? kommunikasjon.__Synsvikt : false;
            // The interpreter language comes back as a code value, and the end date through
            // GetTSValue as a nullable value.
            behovTolkSprak = GetCSValue(kommunikasjon.__BehovTolkSprak);
            behovOpphortDato = GetTSValue(kommunikasjon.__BehovOpphortDato);
            merknad = kommunikasjon.__Merknad;
        }

        /// <summary>
        /// Builds assisted communication and attaches it as the single child or appends it to the
        /// collection of the current target, then pushes it so TargetPersonTolkebehov and
        /// TargetPreferertTolk can reach it. Any other target type throws InvalidTargetException.
        /// </summary>
        public void AddAssistertKommunikasjonTarget(bool? horselsvikt, bool? synsvikt, string behovTolkSprak,
            DateTime? behovOpphortDato, string merknad)
        {
            AssistertKommunikasjon kommunikasjon = new AssistertKommunikasjon();
            kommunikasjon.__Merknad = merknad;
            // GetTS takes the nullable end date directly, and the language is coded against
            // code_3303_Spraak.
            kommunikasjon.__BehovOpphortDato = GetTS(behovOpphortDato);
            kommunikasjon.__BehovTolkSprak = GetCS(MessageCode.KithCode.code_3303_Spraak, behovTolkSprak);
            // A null flag leaves its Specified flag false, which the Get method reads back as
            // false.
            if (synsvikt != null)
            {
                kommunikasjon.__Synsvikt = (bool)synsvikt;
                kommunikasjon.__SynsviktSpecified = true;
            }
            if (horselsvikt != null)
            {
                kommunikasjon.__Horselsvikt = (bool)horselsvikt;
                kommunikasjon.__HorselsviktSpecified = true;
            }

            object parent = GetTarget();
            // The single-child form is tested first, so a target offering both interfaces gets its
            // child replaced.
            if (parent is IAssistertKommunikasjonSingleParent)
            {
                IAssistertKommunikasjonSingleParent p = (IAssistertKommunikasjonSingleParent)parent;
                p.AssistertKommunikasjon = kommunikasjon;
            }
            else if (parent is IAssistertKommunikasjonCollectionParent)
            {
                IAssistertKommunikasjonCollectionParent p = (IAssistertKommunikasjonCollectionParent)parent;
                if (p.AssistertKommunikasjonCollection == null)
                {
                    p.AssistertKommunikasjonCollection = new ArrayList();
                }
                p.AssistertKommunikasjonCollection.Add(kommunikasjon);
            }
            else
            {
                throw new InvalidTargetException(parent.GetType(),
                    typeof(IAssistertKommunikasjonSingleParent),
                    typeof(IAssistertKommunikasjonCollectionParent));
            }
            PushTarget(kommunikasjon);
        }
        #endregion

        #region <infoReservasjon>
        /// <summary>
        /// Moves to the next reservation group, first stepping out of a current InfoReservasjon. On
        /// this parent the collection itself is named InfoReservasjon.
        /// </summary>
        public bool TargetNextInfoReservasjon()
        {
            this.StepOutIfCurrentTargetTypeOf<InfoReservasjon>();
            IInfoReservasjonCollectionParent parent = this.GetTarget<IInfoReservasjonCollectionParent>();
            IEnumerator enumerator = parent.InfoReservasjonEnum;
            return TargetNext(parent.InfoReservasjon, ref enumerator);
        }

        /// <summary>
        /// Appends a reservation group to the current collection parent, creating an ArrayList on
        /// the first add, and pushes it so AddReservasjonOnskeTarget can reach it.
        /// </summary>
        public void AddInfoReservasjonTarget()
        {
            IInfoReservasjonCollectionParent parent = this.GetTarget<IInfoReservasjonCollectionParent>();
            InfoReservasjon reservasjon = new InfoReservasjon();
            if (parent.InfoReservasjon == null)
            {
                parent.InfoReservasjon = new ArrayList();
            }
            parent.InfoReservasjon.Add(reservasjon);
            PushTarget(reservasjon);
        }

        /// <summary>
        /// Moves to the next reservation wish, first stepping out of a current ReservasjonOnske so
        /// the group is the target again.
        /// </summary>
        public bool TargetNextReservasjonOnske()
        {
            this.StepOutIfCurrentTargetTypeOf<ReservasjonOnske>();
            InfoReservasjon reservasjon = GetTarget<InfoReservasjon>();
            IEnumerator enumerator = reservasjon.ReservasjonOnskeEnum;
            return TargetNext(reservasjon.__ReservasjonOnskeCollection, ref enumerator);
        }

        /// <summary>
        /// Reads the reservation wish that must be the current target. Both dates are copied
        /// without checking their Specified flags.
        /// </summary>
        public void GetReservasjonOnske(out string gjelder, out DateTime? framsattDato, out DateTime? trukketTilbakeDato, out string merknad)
        {
            ReservasjonOnske onske = GetTarget<ReservasjonOnske>();
            merknad = onske.__Merknad;
            trukketTilbakeDato = onske.__TrukketTilbakeDato;
            framsattDato = onske.__FramsattDato;
            gjelder = onske.__Gjelder;
        }

        /// <summary>
        /// Appends a reservation wish to the current group, creating the list on the first add, and
        /// pushes it so TargetFramsattAv and TargetTrukketTilbakeAv can follow.
        /// </summary>
        public void AddReservasjonOnskeTarget(string gjelder, DateTime? framsattDato, DateTime? trukketTilbakeDato, string merknad)
        {
            ReservasjonOnske onske = new ReservasjonOnske();
            onske.__Gjelder = gjelder;
            // Only the submitted date passes through GetDateTime, while the withdrawn date is
            // stored as given. Each is marked specified only when given.
            if (framsattDato != null)
            {
                onske.__FramsattDato = GetDateTime((DateTime)framsattDato);
                onske.__FramsattDatoSpecified = true;
            }
            if (trukketTilbakeDato != null)
            {
                onske.__TrukketTilbakeDato = (DateTime)trukketTilbakeDato;
                onske.__TrukketTilbakeDatoSpecified = true;
            }
            onske.__Merknad = merknad;

            InfoReservasjon reservasjon = GetTarget<InfoReservasjon>();
            if (reservasjon.__ReservasjonOnskeCollection == null)
            {
                reservasjon.__ReservasjonOnskeCollection = new ReservasjonOnskeCollection();
            }
            reservasjon.__ReservasjonOnskeCollection.Add(onske);
            PushTarget(onske);
        }
        #endregion

        #region <andreFagrapporter>
        /// <summary>
        /// Moves to the other professional reports of the current parent. Whatever PushTarget
        /// reports for the child is returned.
        /// </summary>
        public bool TargetAndreFagrapporter()
        {
            IAndreFagrapporterParent parent = this.GetTarget<IAndreFagrapporterParent>();
            AndreFagrapporter rapporter = parent.AndreFagrapporter;
            return PushTarget(rapporter);
        }

        /// <summary>
        /// Reads the other professional reports that must be the current target, from their __
        /// fields.
        /// </summary>
        public void GetAndreFagrapporter(out DateTime? behandlingStart, out string statusInnleggelse,
            out string statusBehandlingsstart, out string forventetStatusUtskrivning)
        {
            AndreFagrapporter rapporter = GetTarget<AndreFagrapporter>();
            forventetStatusUtskrivning = rapporter.__ForventetStatusUtskriving;
            statusBehandlingsstart = rapporter.__StatusBehandlingsstart;
            statusInnleggelse = rapporter.__StatusInnleggelse;
            behandlingStart = rapporter.__BehandlingStart;
        }

        /// <summary>
        /// Creates the other professional reports on the current parent, replaces any earlier ones,
        /// and pushes them. Values are set through the BehandlingStart and status properties, not
        /// the __ fields that GetAndreFagrapporter reads.
        /// </summary>
        public void AddAndreFagrapporterTarget(DateTime? behandlingStart, string statusInnleggelse,
            string statusBehandlingsstart, string forventetStatusUtskrivning)
        {
            IAndreFagrapporterParent parent = this.GetTarget<IAndreFagrapporterParent>();
            AndreFagrapporter rapporter = new AndreFagrapporter();
            // A null start date leaves the BehandlingStart property untouched.
            if (behandlingStart != null)
            {
                rapporter.BehandlingStart = (DateTime)behandlingStart;
            }
            rapporter.StatusInnleggelse = statusInnleggelse;
            rapporter.StatusBehandlingsstart = statusBehandlingsstart;
            rapporter.ForventetStatusUtskriving = forventetStatusUtskrivning;
            parent.AndreFagrapporter = rapporter;
            PushTarget(rapporter);
        }
        #endregion

        #region <opplysningerOmHjelpemidler>
        /// <summary>
        /// Moves to the assistive-device information of the current parent. Whatever PushTarget
        /// reports for the child is returned.
        /// </summary>
        public bool TargetOpplysningerOmHjelpemidler()
        {
            IOpplysningerOmHjelpemidlerParent parent = this.GetTarget<IOpplysningerOmHjelpemidlerParent>();
            OpplysningerOmHjelpemidler hjelpemidler = parent.OpplysningerOmHjelpemidler;
            return PushTarget(hjelpemidler);
        }

        /// <summary>
        /// Creates the assistive-device information on the current parent, replaces any earlier
        /// one, and pushes it so the FasteHjelpemidler and StatusHjelpemiddel methods can reach it.
        /// </summary>
        public void AddOpplysningerOmHjelpemidlerTarget()
        {
            IOpplysningerOmHjelpemidlerParent parent = this.GetTarget<IOpplysningerOmHjelpemidlerParent>();
            OpplysningerOmHjelpemidler hjelpemidler = new OpplysningerOmHjelpemidler();
            parent.OpplysningerOmHjelpemidler = hjelpemidler;
            PushTarget(hjelpemidler);
        }

        /// <summary>
        /// Reads the next fixed aid of the current device information without pushing it. The
        /// pacemaker flag is copied without checking its Specified flag, and glasses and hearing
        /// aid come back as code values only.
        /// </summary>
        public bool GetNextFasteHjelpemidler(out string briller, out string hjelpemiddelHorsel, out bool? paceMaker, out string merknad)
        {
            merknad = null;
            paceMaker = null;
            hjelpemiddelHorsel = null;
            briller = null;
            OpplysningerOmHjelpemidler hjelpemidler = GetTarget<OpplysningerOmHjelpemidler>();
            IEnumerator enumerator = hjelpemidler.FasteHjelpemidlerEnum;
            FasteHjelpemidler faste = GetNext<FasteHjelpemidler>(hjelpemidler.__FasteHjelpemidlerCollection, ref enumerator);
            if (faste != null)
            {
                merknad = faste.__Merknad;
                paceMaker = faste.__Pacemaker;
                hjelpemiddelHorsel = GetCSValue(faste.__HjelpemiddelHorsel);
                briller = GetCSValue(faste.__Briller);
            }
            return faste != null;
        }

        /// <summary>
        /// Appends a fixed aid and creates the list on the first add. Nothing is pushed. Glasses
        /// and hearing aid are both coded against the same table, code_8151_Hjelpemidler.
        /// </summary>
        public void AddFasteHjelpemidler(string briller, string hjelpemiddelHorsel, bool? paceMaker, string merknad)
        {
            FasteHjelpemidler faste = new FasteHjelpemidler();
            faste.__Briller = GetCS(MessageCode.KithCode.code_8151_Hjelpemidler, briller);
            faste.__HjelpemiddelHorsel = GetCS(MessageCode.KithCode.code_8151_Hjelpemidler, hjelpemiddelHorsel);
            if (paceMaker != null)
            {
                faste.__Pacemaker = (bool)paceMaker;
                faste.__PacemakerSpecified = true;
            }
            faste.__Merknad = merknad;

            OpplysningerOmHjelpemidler hjelpemidler = GetTarget<OpplysningerOmHjelpemidler>();
            if (hjelpemidler.__FasteHjelpemidlerCollection == null)
            {
                hjelpemidler.__FasteHjelpemidlerCollection = new FasteHjelpemidlerCollection();
            }
            hjelpemidler.__FasteHjelpemidlerCollection.Add(faste);
        }

        /// <summary>
        /// Pushes the next aid status, so a false return means the end. It steps out of the
        /// previous status first.
        /// </summary>
        public bool TargetNextStatusHjelpemiddel()
        {
            // Stepping out first brings the device information back as the target, which the next
            // step requires.
            StepOutIfCurrentTargetTypeOf<StatusHjelpemiddel>();
            OpplysningerOmHjelpemidler hjelpemidler = GetTarget<OpplysningerOmHjelpemidler>();
            IEnumerator enumerator = hjelpemidler.StatusHjelpemiddelEnum;
            // Fetched with GetNext and pushed directly, so the bool returned is PushTarget's
            // result for what GetNext yields.
            StatusHjelpemiddel status = GetNext<StatusHjelpemiddel>(hjelpemidler.__StatusHjelpemiddelCollection, ref enumerator);
            return PushTarget(status);
        }

        /// <summary>
        /// Reads the status code of the aid status that must be the current target.
        /// </summary>
        public void GetStatusHjelpemiddel(out string status)
        {
            StatusHjelpemiddel statusHjelpemiddel = GetTarget<StatusHjelpemiddel>();
            status = GetCSValue(statusHjelpemiddel.__Status);
        }

        /// <summary>
        /// Appends an aid status, coded against code_8230_StatusTilAktivitetEllerTjeneste, to the
        /// current device information and pushes it so AddHjelpemiddelbeskrivelse can fill it.
        /// </summary>
        public void AddStatusHjelpemiddelTarget(string status)
        {
            OpplysningerOmHjelpemidler hjelpemidler = GetTarget<OpplysningerOmHjelpemidler>();
            // The collection field is passed by ref to CollectionHelper.InitCollection, the only
            // preparation done before Add.
            CollectionHelper.InitCollection<StatusHjelpemiddelCollection>(ref hjelpemidler.__StatusHjelpemiddelCollection);
            StatusHjelpemiddel statusHjelpemiddel = new StatusHjelpemiddel();
            statusHjelpemiddel.__Status = GetCS(MessageCode.KithCode.code_8230_StatusTilAktivitetEllerTjeneste, status);
            hjelpemidler.__StatusHjelpemiddelCollection.Add(statusHjelpemiddel);
            PushTarget(statusHjelpemiddel);
        }

        /// <summary>
        /// Reads the description of the current aid status. The description must exist, because its
        /// fields are read without a null check. The device code comes back as a value only.
        /// </summary>
        public void GetHjelpemiddelbeskrivelse(out string sekvensnummer, out string hjelpemiddelkodeRTV, out string betegnelseHjelpemiddel)
        {
            StatusHjelpemiddel statusHjelpemiddel = GetTarget<StatusHjelpemiddel>();
            Hjelpemiddelbeskrivelse beskrivelse = statusHjelpemiddel.__Hjelpemiddelbeskrivelse;
            betegnelseHjelpemiddel = beskrivelse.__BetegnelseHjelpemiddel;
            hjelpemiddelkodeRTV = GetCVValue(beskrivelse.__HjelpemiddelkodeRTV);
            sekvensnummer = beskrivelse.__Sekvensnummer;
        }

        /// <summary>
        /// Sets the description of the current aid status and replaces any earlier one. It is not
        /// pushed.
        /// </summary>
        public void AddHjelpemiddelbeskrivelse(string sekvensnummer, string hjelpemiddelkodeRTV, string betegnelseHjelpemiddel)
        {
            StatusHjelpemiddel statusHjelpemiddel = GetTarget<StatusHjelpemiddel>();
            Hjelpemiddelbeskrivelse beskrivelse = new Hjelpemiddelbeskrivelse();
            beskrivelse.__Sekvensnummer = sekvensnummer;
            // The device code CV is created only for a non-null code and gets only V, with no code
            // system. A null code leaves the field null.
            if (hjelpemiddelkodeRTV != null)
            {
                beskrivelse.__HjelpemiddelkodeRTV = new CV();
                beskrivelse.__HjelpemiddelkodeRTV.__V = hjelpemiddelkodeRTV;
            }
            beskrivelse.__BetegnelseHjelpemiddel = betegnelseHjelpemiddel;
            statusHjelpemiddel.__Hjelpemiddelbeskrivelse = beskrivelse;
        }
        #endregion

        #region <fraversassistent>
        /// <summary>
        /// Moves to the absence assistant of the current MeldingFravar. It returns void, so the
        /// result of PushTarget is not passed on.
        /// </summary>
        public void TargetFraversassistent()
        {
            MeldingFravar fravar = GetTarget<MeldingFravar>();
            Fraversassistent assistent = fravar.__Fraversassistent;
            PushTarget(assistent);
        }

        /// <summary>
        /// Reads the absence assistant that must be the current target. The dates and forwarding
        /// flag are copied without checking their Specified flags.
        /// </summary>
        public void GetFraversassistent(out bool mottakerFravarende, out bool? meldingVideresendt,
            out DateTime? fravarendeFraDato, out DateTime? fravarendeTilDato, out string merknad)
        {
            Fraversassistent assistent = GetTarget<Fraversassistent>();
            merknad = assistent.__Merknad;
            fravarendeTilDato = assistent.__FravarendeTilDato;
            fravarendeFraDato = assistent.__FravarendeFraDato;
            meldingVideresendt = assistent.__MeldingVideresendt;
            mottakerFravarende = assistent.__MottakerFravarende;
        }

        /// <summary>
        /// Creates the absence assistant on the current MeldingFravar, replaces any earlier one,
        /// and pushes it. The absent flag is always specified, while the other values are specified
        /// only when given.
        /// </summary>
        public void AddFraversassistentTarget(bool mottakerFravarende, bool? meldingVideresendt,
            DateTime? fravarendeFraDato, DateTime? fravarendeTilDato, string merknad)
        {
            Fraversassistent assistent = new Fraversassistent();
            assistent.__MottakerFravarende = mottakerFravarende;
            assistent.__MottakerFravarendeSpecified = true;
            if (meldingVideresendt != null)
            {
                assistent.__MeldingVideresendt = (bool)meldingVideresendt;
                assistent.__MeldingVideresendtSpecified = true;
            }
            if (fravarendeFraDato != null)
            {
                assistent.__FravarendeFraDato = (DateTime)fravarendeFraDato;
                assistent.__FravarendeFraDatoSpecified = true;
            }
            if (fravarendeTilDato != null)
            {
                assistent.__FravarendeTilDato = (DateTime)fravarendeTilDato;
                assistent.__FravarendeTilDatoSpecified = true;
            }
            assistent.__Merknad = merknad;

            MeldingFravar fravar = GetTarget<MeldingFravar>();
            fravar.__Fraversassistent = assistent;
            PushTarget(assistent);
        }
        #endregion

        #region <tidsfestetHendelse>
        /// <summary>
        /// Moves to the single timed event of the current parent. Whatever PushTarget reports for
        /// the child is returned.
        /// </summary>
        public bool TargetTidsfestetHendelse()
        {
            ITidsfestetHendelseParent parent = this.GetTarget<ITidsfestetHendelseParent>();
            TidsfestetHendelse hendelse = parent.TidsfestetHendelse;
            return PushTarget(hendelse);
        }

        /// <summary>
        /// Moves to the next timed event, first stepping out of a current TidsfestetHendelse so the
        /// collection parent is found.
        /// </summary>
        public bool TargetNextTidsfestetHendelse()
        {
            this.StepOutIfCurrentTargetTypeOf<TidsfestetHendelse>();
            ITidsfestetHendelseCollectionParent parent = this.GetTarget<ITidsfestetHendelseCollectionParent>();
            IEnumerator enumerator = parent.TidsfestetHendelseEnum;
            return TargetNext(parent.TidsfestetHendelseCollection, ref enumerator);
        }

        /// <summary>
        /// Reads the timed event held by the current ITidsfestetHendelseParent. It returns void,
        /// and when no event exists every value stays null or false.
        /// </summary>
        public void GetTidsfestetHendelse(out string hendelsekode, out string beskrivelseAvHendelse,
            out DateTime? tidspunktForHendelse, out bool anslag, out string merknad, out string stedForHendelse)
        {
            stedForHendelse = null;
            merknad = null;
            anslag = false;
            tidspunktForHendelse = null;
            beskrivelseAvHendelse = null;
            hendelsekode = null;
            ITidsfestetHendelseParent parent = this.GetTarget<ITidsfestetHendelseParent>();
            TidsfestetHendelse hendelse = parent.TidsfestetHendelse;
            if (hendelse != null)
            {
                // The place is read only when the wrapper exists, so an event without a place
                // gives null.
                if (hendelse.__StedForHendelse != null)
                {
                    stedForHendelse = hendelse.__StedForHendelse.__StedHendelse;
                }
                merknad = hendelse.__Merknad;
                anslag = hendelse.__Anslag;
                tidspunktForHendelse = GetTSValue(hendelse.__TidspunktForHendelse);
                beskrivelseAvHendelse = hendelse.__BeskrivelseAvHendelse;
                hendelsekode = GetCVValue(hendelse.__Hendelsekode);
            }
        }

        /// <summary>
        /// Reads the next timed event from a collection parent without pushing it. It returns
        /// whether one was found, with every value reset first.
        /// </summary>
        public bool GetNextTidsfestetHendelse(out string hendelsekode, out string beskrivelseAvHendelse,
            out DateTime? tidspunktForHendelse, out bool anslag, out string merknad, out string stedForHendelse)
        {
            stedForHendelse = null;
            merknad = null;
            anslag = false;
            tidspunktForHendelse = null;
            beskrivelseAvHendelse = null;
            hendelsekode = null;
            ITidsfestetHendelseCollectionParent parent = this.GetTarget<ITidsfestetHendelseCollectionParent>();
            IEnumerator enumerator = parent.TidsfestetHendelseEnum;
            TidsfestetHendelse hendelse = GetNext<TidsfestetHendelse>(parent.TidsfestetHendelseCollection, ref enumerator);
            if (hendelse != null)
            {
                if (hendelse.__StedForHendelse != null)
                {
                    stedForHendelse = hendelse.__StedForHendelse.__StedHendelse;
                }
                merknad = hendelse.__Merknad;
                anslag = hendelse.__Anslag;
                tidspunktForHendelse = GetTSValue(hendelse.__TidspunktForHendelse);
                beskrivelseAvHendelse = hendelse.__BeskrivelseAvHendelse;
                hendelsekode = GetCVValue(hendelse.__Hendelsekode);
            }
            return hendelse != null;
        }

        /// <summary>
        /// Builds a timed event and attaches it as the single child or appends it to the collection
        /// of the current target. Unlike the other Add methods here that accept both parent forms,
        /// it does not push the new event.
        /// </summary>
        public void AddTidsfestetHendelse(string hendelsekode, string hendelseskodeKodeverk, string beskrivelseAvHendelse,
            DateTime? tidspunktForHendelse, bool anslag, string merknad, string stedForHendelse)
        {
            TidsfestetHendelse hendelse = new TidsfestetHendelse();
            CV kode = null;
            // The code-system text picks the table. "9131" uses code_9131_TypeHendelse and "9121"
            // uses code_9121_Hendelseskode. Any other value, null included, leaves the event code
            // null.
            if (hendelseskodeKodeverk == "9131")
            {
                kode = GetCV(MessageCode.KithCode.code_9131_TypeHendelse, hendelsekode);
            }
            else if (hendelseskodeKodeverk == "9121")
            {
                kode = GetCV(MessageCode.KithCode.code_9121_Hendelseskode, hendelsekode);
            }
            hendelse.__Hendelsekode = kode;
            hendelse.__BeskrivelseAvHendelse = beskrivelseAvHendelse;
            // GetTS takes the nullable time directly. The estimate flag is a plain bool and is
            // marked specified on every call.
            hendelse.__TidspunktForHendelse = GetTS(tidspunktForHendelse);
            hendelse.__Anslag = anslag;
            hendelse.__AnslagSpecified = true;
            hendelse.__Merknad = merknad;
            // The place wrapper is created only for a non-null place, which matches the null check
            // in the Get methods.
            if (stedForHendelse != null)
            {
                hendelse.__StedForHendelse = new StedForHendelse();
                hendelse.__StedForHendelse.__StedHendelse = stedForHendelse;
            }

            object parent = GetTarget();
            if (parent is ITidsfestetHendelseParent)
            {
                ITidsfestetHendelseParent p = (ITidsfestetHendelseParent)parent;
                p.TidsfestetHendelse = hendelse;
            }
            else if (parent is ITidsfestetHendelseCollectionParent)
            {
                ITidsfestetHendelseCollectionParent p = (ITidsfestetHendelseCollectionParent)parent;
                if (p.TidsfestetHendelseCollection == null)
                {
                    p.TidsfestetHendelseCollection = new TidsfestetHendelseCollection();
                }
                p.TidsfestetHendelseCollection.Add(hendelse);
            }
            else
            {
                // Any other target type throws InvalidTargetException, which names both accepted
                // interfaces.
                throw new InvalidTargetException(parent.GetType(),
                    typeof(ITidsfestetHendelseParent),
                    typeof(ITidsfestetHendelseCollectionParent));
            }
        }
        #endregion

        #region <tverrfagligEpikrise>
        /// <summary>
        /// Moves to the next stay-information entry, first stepping out of a current
        /// OpplysningOpphold so the TverrfagligEpikrise is the target.
        /// </summary>
        public bool TargetNextOpplysningOpphold()
        {
            this.StepOutIfCurrentTargetTypeOf<OpplysningOpphold>();
            TverrfagligEpikrise epikrise = GetTarget<TverrfagligEpikrise>();
            IEnumerator enumerator = epikrise.OpplysningOppholdEnum;
            return TargetNext(epikrise.__OpplysningOppholdCollection, ref enumerator);
        }

        /// <summary>
        /// Reads the next service need of the current epikrise without pushing it. The wanted
        /// amount is cast to double? and turned into text by GetDouble, and a false return leaves
        /// every value null.
        /// </summary>
        public bool GetNextTjenesteBehov(out string iPlosTjenestetype, out string betegnelseTjeneste, out string vedInstitusjon,
            out string beskrivelseAvTjeneste, out string antallEnheterOnsket, out string enhet)
        {
            enhet = null;
            antallEnheterOnsket = null;
            beskrivelseAvTjeneste = null;
            vedInstitusjon = null;
            betegnelseTjeneste = null;
            iPlosTjenestetype = null;
            TverrfagligEpikrise epikrise = GetTarget<TverrfagligEpikrise>();
            IEnumerator enumerator = epikrise.TjenesteBehovEnum;
            TjenesteBehov behov = GetNext<TjenesteBehov>(epikrise.__TjenesteBehovCollection, ref enumerator);
            if (behov != null)
            {
                enhet = behov.__Enhet;
                antallEnheterOnsket = GetDouble((double?)behov.__AntallEnheterOnsket);
                beskrivelseAvTjeneste = behov.__BeskrivelseAvTjeneste;
                vedInstitusjon = behov.__VedInstitusjon;
                betegnelseTjeneste = behov.__BetegnelseTjeneste;
                iPlosTjenestetype = GetCVValue(behov.__IPLOStjenestetype);
            }
            return behov != null;
        }

        /// <summary>
        /// Moves to the next follow-up appointment, first stepping out of a current
        /// InfoKontrolltime so the epikrise is the target.
        /// </summary>
        public bool TargetNextInfoKontrolltime()
        {
            this.StepOutIfCurrentTargetTypeOf<InfoKontrolltime>();
            TverrfagligEpikrise epikrise = GetTarget<TverrfagligEpikrise>();
            IEnumerator enumerator = epikrise.InfoKontrolltimeEnum;
            return TargetNext(epikrise.__InfoKontrolltimeCollection, ref enumerator);
        }

        /// <summary>
        /// Reads the next follow-up appointment without pushing it and reports only which of its
        /// two children exist. Both flags stay false when none is found.
        /// </summary>
        public bool GetNextInfoKontrolltime(out bool hasInformasjonOmTime, out bool hasKontrolltimeBestilt)
        {
            hasKontrolltimeBestilt = false;
            hasInformasjonOmTime = false;
            TverrfagligEpikrise epikrise = GetTarget<TverrfagligEpikrise>();
            IEnumerator enumerator = epikrise.InfoKontrolltimeEnum;
            InfoKontrolltime kontrolltime = GetNext<InfoKontrolltime>(epikrise.__InfoKontrolltimeCollection, ref enumerator);
            if (kontrolltime != null)
            {
                hasKontrolltimeBestilt = kontrolltime.__KontrolltimeBestill != null;
                hasInformasjonOmTime = kontrolltime.__InformasjonOmTime != null;
            }
            return kontrolltime != null;
        }

        /// <summary>
        /// Reads the time information of the current follow-up appointment. That information must
        /// exist, because its fields are read without a null check. The informed flags stay false
        /// when there is no InformertOm.
        /// </summary>
        public void GetInformasjonOmTime(out bool bestiltKontrolltime, out DateTime? tidspunktTime, out string varighet,
            out string stedTime, out bool pasientInformert, out bool parorendeInformert)
        {
            parorendeInformert = false;
            pasientInformert = false;
            InfoKontrolltime kontrolltime = GetTarget<InfoKontrolltime>();
            InformasjonOmTime time = kontrolltime.__InformasjonOmTime;
            bestiltKontrolltime = time.__BestiltKontrolltime;
            tidspunktTime = time.__TidspunktTime;
            varighet = time.__Varighet;
            stedTime = time.__StedTime;
            InformertOm informert = time.__InformertOm;
            if (informert != null)
            {
                pasientInformert = informert.__PasientInformert;
                parorendeInformert = informert.__ParorendeInformert;
            }
        }

        /// <summary>
        /// Sets the time information of the current follow-up appointment and replaces any earlier
        /// one. It is not pushed.
        /// </summary>
        public void AddInformasjonOmTime(bool bestiltKontrolltime, DateTime? tidspunktTime, string varighet,
            string stedTime, bool pasientInformert, bool parorendeInformert)
        {
            InformasjonOmTime time = new InformasjonOmTime();
            time.__BestiltKontrolltime = bestiltKontrolltime;
            time.__BestiltKontrolltimeSpecified = true;
            if (tidspunktTime != null)
            {
                time.__TidspunktTime = (DateTime)tidspunktTime;
                time.__TidspunktTimeSpecified = true;
            }
            time.__Varighet = varighet;
            time.__StedTime = stedTime;

            // An InformertOm is always created, with both flags marked specified, so a false is
            // written out as false rather than left out.
            InformertOm informert = new InformertOm();
            informert.__ParorendeInformert = parorendeInformert;
            informert.__ParorendeInformertSpecified = true;
            informert.__PasientInformert = pasientInformert;
            informert.__PasientInformertSpecified = true;
            time.__InformertOm = informert;

            InfoKontrolltime kontrolltime = GetTarget<InfoKontrolltime>();
            kontrolltime.__InformasjonOmTime = time;
        }
        #endregion

        #region <infoIPLOSrelevantInformasjon>
        /// <summary>
        /// Moves to the iPLOS-relevant information of the current OverforingMedisinskeOpplysninger.
        /// Whatever PushTarget reports for the child is returned.
        /// </summary>
        public bool TargetInfoIPLOSrelevantInformasjon()
        {
            OverforingMedisinskeOpplysninger overforing = GetTarget<OverforingMedisinskeOpplysninger>();
            InfoIPLOSrelevantInformasjon info = overforing.__InfoIPLOSrelevantInformasjon;
            return PushTarget(info);
        }

        /// <summary>
        /// Creates the iPLOS-relevant information, replaces any earlier one, and pushes it so
        /// AddTidsperiodeDiagnoseTarget and TargetNextTidsperiodeDiagnose, which ask GetTarget for
        /// this type, can follow.
        /// </summary>
        public void AddInfoIPLOSrelevantInformasjonTarget()
        {
            OverforingMedisinskeOpplysninger overforing = GetTarget<OverforingMedisinskeOpplysninger>();
            overforing.__InfoIPLOSrelevantInformasjon = new InfoIPLOSrelevantInformasjon();
            PushTarget(overforing.__InfoIPLOSrelevantInformasjon);
        }
        #endregion

        #region Nye LEGEMIDDELmethods

        /// <summary>
        /// LiggendeLegemiddelbehandling + LegemiddelinfoRek + ForenkletForskrivning
        /// </summary>
        public void TargetLegemidler()
        {
            // Each medication method below passes unchanged to the same cached
            // EPJLegemiddelHandler.
            EpjLegemiddelHandler.TargetLegemidler();
        }

        public string AddLegemidlerTarget()
        {
            // The string from the medication handler is returned unchanged.
            return EpjLegemiddelHandler.AddLegemidlerTarget();
        }

        public bool TargetLegemiddelinfo()
        {
            // The bool from the medication handler is returned unchanged.
            return EpjLegemiddelHandler.TargetLegemiddelinfo();
        }
        public bool TargetNextLegemiddelinfo()
        {
            // The bool from the medication handler is returned unchanged.
            return EpjLegemiddelHandler.TargetNextLegemiddelinfo();
        }
        
        public void TargetForenkletForskrivning()
        {
            // Delegates unchanged to the medication handler.
            EpjLegemiddelHandler.TargetForenkletForskrivning();
        }

        public string AddLegemiddelinfoTarget()
        {
            // The string from the medication handler is returned unchanged.
            return EpjLegemiddelHandler.AddLegemiddelinfoTarget();
        }

        public void GetForenkletForskrivning(out string statusTilForskrivningen, out string inngaarIMultidose, out string reseptId, out string merknad)
        {
            // The four values are filled entirely by the medication handler.
            EpjLegemiddelHandler.GetForenkletForskrivning(out statusTilForskrivningen, out inngaarIMultidose, out reseptId, out merknad);
        }

        public void AddForenkletForskrivningTarget(string statusTilForskrivningen, string inngaarIMultidose, string reseptId, string merknad)
        {
            // Delegates unchanged to the medication handler.
            EpjLegemiddelHandler.AddForenkletForskrivningTarget(statusTilForskrivningen, inngaarIMultidose, reseptId, merknad);
        }

        public bool GetForskrivningsinfo(out string bruksomradeTekst, out string dosVeiledEnkel, out string nr, out string navn, out string generiskNavn, out string atc,
            out string legemiddelform, out string styrkeValue, out string styrkeUnit, out string bruk, out DateTime? doseringStarttidspunkt,
            out DateTime? doseringSluttidspunkt, out bool skalIkkeTasSammenMedAnnetLegemiddel)
        {
            // The read form returns a single atc value, while AddForskrivningsinfo takes the ATC
            // as a code and a separate atcDN.
            return EpjLegemiddelHandler.GetForskrivningsinfo(out bruksomradeTekst, out dosVeiledEnkel, out nr, out navn, out generiskNavn, out atc,
                                                             out legemiddelform, out styrkeValue, out styrkeUnit, out bruk, out doseringStarttidspunkt,
                                                             out doseringSluttidspunkt, out skalIkkeTasSammenMedAnnetLegemiddel);
        }

        public void AddForskrivningsinfo(
            string bruksomradeTekst,
            string dosVeiledEnkel,
            string nr,
            string navn,
            string generiskNavn,
            string atcKode, string atcDN,
            string legemiddelform,
            string styrkeValue, string styrkeUnit,
            string bruk,
            DateTime? doseringStarttidspunkt,
            DateTime? doseringSluttidspunkt,
            bool skalIkkeTasSammenMedAnnetLegemiddel)
        {
            // All fourteen values are passed on in declared order, including the separate atcKode
            // and atcDN.
            EpjLegemiddelHandler.AddForskrivningsinfo(bruksomradeTekst, dosVeiledEnkel, nr, navn, generiskNavn, atcKode, atcDN, legemiddelform, styrkeValue, styrkeUnit, bruk, doseringStarttidspunkt, doseringSluttidspunkt, skalIkkeTasSammenMedAnnetLegemiddel);
        }
        #endregion

        #region PoV1.4 - Tilleggsopplysning pasient
        /// <summary>
        /// Moves to the interpreter-need person of the current AssistertKommunikasjon. The child
        /// may be null, and PushTarget's result is returned.
        /// </summary>
        public bool TargetPersonTolkebehov()
        {
            AssistertKommunikasjon assistertKommunikasjon = GetTarget<AssistertKommunikasjon>();
            return PushTarget(assistertKommunikasjon.__PersonTolkebehov);
        }

        /// <summary>
        /// Moves to the preferred interpreter of the current AssistertKommunikasjon. PushTarget's
        /// result is returned.
        /// </summary>
        public bool TargetPreferertTolk()
        {
            AssistertKommunikasjon assistertKommunikasjon = GetTarget<AssistertKommunikasjon>();
            return PushTarget(assistertKommunikasjon.__PreferertTolk);
        }
        #endregion
        #region PoV1.4 - Informasjon til *
        /// <summary>
        /// Moves to the person who submitted the current reservation wish. PushTarget's result is
        /// returned.
        /// </summary>
        public bool TargetFramsattAv()
        {
            ReservasjonOnske reservasjonOnske = GetTarget<ReservasjonOnske>();
            return PushTarget(reservasjonOnske.__FramsattAv);
        }
        /// <summary>
        /// Moves to the person who withdrew the current reservation wish. PushTarget's result is
        /// returned.
        /// </summary>
        public bool TargetTrukketTilbakeAv()
        {
            ReservasjonOnske reservasjonOnske = GetTarget<ReservasjonOnske>();
            return PushTarget(reservasjonOnske.__TrukketTilbakeAv);
        }
        #endregion

        #region PoV1.4 - Tilleggsopplysning pasient - Tidsperiode for medisinsk diagnose

        /// <summary>
        /// Moves to the next diagnosis period, first stepping out of a current TidsperiodeDiagnose
        /// so the iPLOS-relevant information is the target.
        /// </summary>
        public bool TargetNextTidsperiodeDiagnose()
        {
            this.StepOutIfCurrentTargetTypeOf<TidsperiodeDiagnose>();
            InfoIPLOSrelevantInformasjon info = GetTarget<InfoIPLOSrelevantInformasjon>();
            IEnumerator enumerator = info.TidsperiodeDiagnoseEnum;
            return TargetNext(info.__TidsperiodeDiagnoseCollection, ref enumerator);
        }

        /// <summary>
        /// Appends a diagnosis period to the current iPLOS-relevant information and pushes it. A
        /// following AddMedisinskDiagnose then finds the period through GetNonMandatoryTarget and
        /// stores its diagnosis there.
        /// </summary>
        public void AddTidsperiodeDiagnoseTarget(DateTime startdatoDiagnose, DateTime? sluttdatoDiagnose)
        {
            TidsperiodeDiagnose diagnose = new TidsperiodeDiagnose();

            // The start date is required by the signature and is marked specified on every call.
            diagnose.__StartdatoDiagnose = startdatoDiagnose;
            diagnose.__StartdatoDiagnoseSpecified = true;

            // A null end date stores default(DateTime) with the flag false. GetTidsperiodeDiagnose
            // then returns null, not that default value, so (start, null) reads back as (start,
            // null).
            diagnose.__SluttdatoDiagnose = sluttdatoDiagnose == null ? default(DateTime) : sluttdatoDiagnose.Value;
            diagnose.__SluttdatoDiagnoseSpecified = sluttdatoDiagnose != null;

            InfoIPLOSrelevantInformasjon isrel = GetTarget<InfoIPLOSrelevantInformasjon>();

            // The collection field is passed by ref to CollectionHelper.InitCollection, the only
            // preparation done before Add.
            CollectionHelper.InitCollection<TidsperiodeDiagnoseCollection>(ref isrel.__TidsperiodeDiagnoseCollection);

            isrel.__TidsperiodeDiagnoseCollection.Add(diagnose);
            PushTarget(diagnose);
        }

        /// <summary>
        /// Reads the diagnosis period that must be the current target. The start is returned as
        /// stored, and the end is null unless its flag is set.
        /// </summary>
        public void GetTidsperiodeDiagnose(out DateTime startdatoDiagnose, out DateTime? sluttdatoDiagnose)
        {
            TidsperiodeDiagnose diagnose = GetTarget<TidsperiodeDiagnose>();

            startdatoDiagnose = diagnose.__StartdatoDiagnose;
            sluttdatoDiagnose = diagnose.__SluttdatoDiagnoseSpecified ? diagnose.__SluttdatoDiagnose : (DateTime?)null;
        }

        #endregion

        #region Konsultasjon
        /// <summary>
        /// Reads the content of the current Konsultasjon. The content must exist, because its
        /// fields are read without a null check. The type comes back as a code value only.
        /// </summary>
        public void GetInnholdKonsultasjon(out string typeInnholdKonsultasjon, out string merknad)
        {
            Konsultasjon konsultasjon = GetTarget<Konsultasjon>();
            InnholdKonsultasjon e = konsultasjon.__InnholdKonsultasjon;

            typeInnholdKonsultasjon = GetCSValue(e.__TypeInnholdKonsultasjon);
            merknad = e.__Merknad;
        }

        /// <summary>
        /// Sets the content of the current Konsultasjon and replaces any earlier one. The type is
        /// coded against code_9137_TypeInnholdKonsultasjonsmelding, and nothing is pushed.
        /// </summary>
        public void AddInnholdKonsultasjon(string typeInnholdKonsultasjon, string merknad)
        {
            Konsultasjon konsultasjon = GetTarget<Konsultasjon>();
            InnholdKonsultasjon e = new InnholdKonsultasjon();

            e.__TypeInnholdKonsultasjon = GetCS(MessageCode.KithCode.code_9137_TypeInnholdKonsultasjonsmelding, typeInnholdKonsultasjon);
            e.__Merknad = merknad;

            konsultasjon.__InnholdKonsultasjon = e;
        }
        #endregion
    }
}
