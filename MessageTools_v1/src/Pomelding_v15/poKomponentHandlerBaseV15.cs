/*
 * Builds and reads the poKomponent part of a PLO v1.5 message by moving a cursor, the inherited
 * TargetStack, through the tree of XML classes. Target methods push an existing child onto the
 * stack or step through a collection. Add methods create a child on the current target and often
 * push it. Get methods read the current target, or the next item of a collection, without moving
 * the cursor. Every method resolves the top of the stack as a specific type, so callers must order
 * their calls to leave the right node current. Medication, Cave, journal note and meta-info calls
 * go to lazily created EPJ helper handlers that share the same TargetStack.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Collections;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
    using XmlClasses;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
    using MessageCodes = Messages.MessageCodes;
    using KithClasses = Messages.Kith.XmlClasses;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.Interfaces;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14;


    /// <summary>
    /// Concrete subclasses supply MessageType and MessageVersion. Every other member acts only on
    /// whatever node is current on the stack, so none of it depends on which subclass built the
    /// tree.
    /// </summary>
    public abstract class poKomponentHandlerBaseV15 : MessageHandler, IPomeldingHandlerBase, EPJ.EPJLegemiddel.Interfaces.IEPJLegemiddelMessage, EPJ.EPJJournalnotat.Interfaces.IEPJJournalnotatMessage
    {
        /// <summary>
        /// When this is set, the HTML rendering stylesheet is chosen from the v1.4 handler instead
        /// of the v1.5 default.
        /// </summary>
        protected PoV14meldingHandlerBase _compability_v14 = null;
        /// <summary>
        /// This is a separate EPJLegemiddelHandler instance from _epjLegemiddelHandler, even though
        /// both have the same type. The meta-info calls go through this one.
        /// </summary>
        private EPJ.EPJLegemiddel.EPJLegemiddelHandler _epjMessageHandler;
        /// <summary>
        /// This is the backing field for EpjLegemiddelHandler. It stays null until the first
        /// medication or administration call.
        /// </summary>
        private EPJ.EPJLegemiddel.EPJLegemiddelHandler _epjLegemiddelHandler;
        /// <summary>
        /// This is the backing field for EpjCaveHandler. It stays null until the first Cave call.
        /// </summary>
        private EPJ.EPJCave.EPJCaveHandler _epjCaveHandler;
        /// <summary>
        /// This is the backing field for EpjJournalnotatHandler. It stays null until the first
        /// journal note call.
        /// </summary>
        private EPJ.EPJJournalnotat.EPJJournalnotatHandler _epjJournalnotatHandler;

        #region Properties
        /// <summary>
        /// Each concrete handler reports its own message type here.
        /// </summary>
        public abstract MessageType MessageType { get; }
        /// <summary>
        /// Each concrete handler reports the version it builds or reads here.
        /// </summary>
        public abstract MessageVersion MessageVersion { get; }

        /// <summary>
        /// Previewing is only supported on the enclosing MsgHead. Calling it on this message always
        /// throws.
        /// </summary>
        public override string Preview() { throw new Exception("The preview function should be called on MsgHead, not the PLO message"); }
        /// <summary>
        /// The stream variant follows the same rule as Preview, so this class never produces a
        /// stream.
        /// </summary>
        public override System.IO.MemoryStream PreviewStream() { throw new Exception("The preview function should be called on MsgHead, not the PLO message"); }

        /// <summary>
        /// This is created on first use. It shares this handler's TargetStack, so its pushes and
        /// pops act on the same stack as the methods here.
        /// </summary>
        private EPJ.Common.Interfaces.IEPJMessageHandler EpjMessageHandler
        {
            get
            {
                // Because of the null check, the helper is created once. Later reads return the
                // same instance, and any state it keeps between calls survives.
                if (_epjMessageHandler == null)
                {
                    _epjMessageHandler = new EPJ.EPJLegemiddel.EPJLegemiddelHandler();
                    // The stack is assigned right after construction, so the helper's GetTarget
                    // and PushTarget calls work on the cursor this handler has already built up.
                    _epjMessageHandler.TargetStack = TargetStack;
                }
                // The same instance is returned on every call after the first.
                return _epjMessageHandler;
            }
        }

        /// <summary>
        /// This is created lazily and bound to the shared TargetStack. It is a different instance
        /// from EpjMessageHandler, so the two do not share any state of their own.
        /// </summary>
        private EPJ.EPJLegemiddel.EPJLegemiddelHandler EpjLegemiddelHandler
        {
            get
            {
                // This is created once per handler, separately from _epjMessageHandler.
                if (_epjLegemiddelHandler == null)
                {
                    _epjLegemiddelHandler = new EPJ.EPJLegemiddel.EPJLegemiddelHandler();
                    // Binding to the shared stack means a node pushed by the helper, such as
                    // Legemiddelinfo, is visible to this class's GetTarget calls afterwards.
                    _epjLegemiddelHandler.TargetStack = TargetStack;
                }
                // Every medication forwarder in this class reaches the helper through this
                // property.
                return _epjLegemiddelHandler;
            }
        }

        /// <summary>
        /// This is created lazily and bound to the shared TargetStack, so the Cave navigation
        /// continues from the current target.
        /// </summary>
        private EPJ.EPJCave.EPJCaveHandler EpjCaveHandler
        {
            get
            {
                // The first Cave call creates the helper, and every later Cave call reuses it.
                if (_epjCaveHandler == null)
                {
                    _epjCaveHandler = new EPJ.EPJCave.EPJCaveHandler();
                    // Sharing the stack lets Cave targets pushed by the helper sit on top of nodes
                    // that this class pushed earlier.
                    _epjCaveHandler.TargetStack = TargetStack;
                }
                // Every Cave forwarder reaches the helper through this property.
                return _epjCaveHandler;
            }
        }

        /// <summary>
        /// This is created lazily and bound to the shared TargetStack, so the journal note
        /// navigation continues from the current target.
        /// </summary>
        private EPJ.EPJJournalnotat.EPJJournalnotatHandler EpjJournalnotatHandler
        {
            get
            {
                // This is created on the first journal note call.
                if (_epjJournalnotatHandler == null)
                {
                    _epjJournalnotatHandler = new EPJ.EPJJournalnotat.EPJJournalnotatHandler();
                    // After this assignment, a journal note node pushed by the helper becomes the
                    // current target for this class too.
                    _epjJournalnotatHandler.TargetStack = TargetStack;
                }
                // AddJournaltekst, GetJournaltekst and the Notater methods all use this single
                // instance.
                return _epjJournalnotatHandler;
            }
        }
        #endregion

        /// <summary>
        /// When a v1.4 compatibility handler is present, its stylesheet takes precedence. Otherwise
        /// the v1.5 stylesheet is used.
        /// </summary>
        protected override string XsltResourceName()
        {
            // The field is checked on every call, so setting or clearing _compability_v14 changes
            // which stylesheet the next call reports.
            if (_compability_v14 != null)
            {
                // The name comes from the v1.4 handler through GetXsltResourceName.
                return GetXsltResourceName(_compability_v14);
            }
            else
            {
                // This resource name is used whenever no v1.4 handler is set.
                return "PLO-v1.5-2html.xsl";
            }
        }

        /// <summary>
        /// These prefixes are added to the serialized output in addition to the base namespaces.
        /// </summary>
        protected override List<KeyValuePair<string, string>> ExtraNamespaces()
        {
            // A new list is built on each call, so a caller can change the result without
            // affecting later calls.
            List<KeyValuePair<string, string>> namespaces = new List<KeyValuePair<string, string>>();

            // Each pair is a prefix followed by its namespace URI. Three prefixes are added: kith,
            // fk1 and po.
            namespaces.Add(new KeyValuePair<string, string>("kith", "http://www.kith.no/xmlstds"));
            namespaces.Add(new KeyValuePair<string, string>("fk1", "http://www.kith.no/xmlstds/felleskomponent1"));
            namespaces.Add(new KeyValuePair<string, string>("po", "http://www.kith.no/xmlstds/po/poKomponent/2009-06-30"));

            // The base class combines these pairs with its own namespaces when it serializes.
            return namespaces;
        }

        /// <summary>
        /// Validation is done by serializing the message with validation switched on. Any schema
        /// error therefore surfaces as whatever SerializeMessage throws.
        /// </summary>
        public void Validate()
        {
            // The true argument switches validation on. The serialized result is not kept, so only
            // the side effect of the call matters here.
            SerializeMessage(true);
        }

        #region Informasjon om forsendelsen
        /// <summary>
        /// The current target must implement IInformasjonOmForsendelsenParent. If the child is
        /// absent, the push is still attempted with null.
        /// </summary>
        public void TargetInformasjonOmForsendelsen()
        {
            // The result of PushTarget is not returned, so this method cannot tell the caller
            // whether the child was present.
            IInformasjonOmForsendelsenParent target = GetTarget<IInformasjonOmForsendelsenParent>();
            PushTarget(target.InformasjonOmForsendelsen);
        }

        /// <summary>
        /// The current target must be InformasjonOmForsendelsen. The two flags are reported as null
        /// when their Specified marker is off. has_Foresporsel only reports whether the child
        /// exists.
        /// </summary>
        public void GetInformasjonOmForsendelsen(
            out string forsendelsesstatus,
            out bool? forbeholdOmVideresending,
            out bool? svarPaaForesporsel,
            out bool has_Foresporsel
        )
        {
            // The node itself is read, so TargetInformasjonOmForsendelsen or
            // AddInformasjonOmForsendelsen must have run first.
            InformasjonOmForsendelsen target = GetTarget<InformasjonOmForsendelsen>();

            // For example, a stored __ForbeholdOmVideresending of true with its Specified flag
            // false comes back as null, not as true.
            forbeholdOmVideresending = target.__ForbeholdOmVideresendingSpecified ? (bool?)target.__ForbeholdOmVideresending : null;
            svarPaaForesporsel = target.__SvarPaaForesporselSpecified ? (bool?)target.__SvarPaaForesporsel : null;
            // GetCSValue returns only the value part of the coded status. The code list is fixed
            // when the value is written.
            forsendelsesstatus = GetCSValue(target.__Forsendelsesstatus);
            // Only the presence of Foresporsel is reported here. GetForesporsel reads its
            // contents.
            has_Foresporsel = target.__Foresporsel == null ? false : true;
        }

        /// <summary>
        /// This replaces any existing InformasjonOmForsendelsen on the parent and leaves the new
        /// node as the current target. A null flag leaves its Specified marker off, so the element
        /// is omitted.
        /// </summary>
        public void AddInformasjonOmForsendelsen(
            string forsendelsesstatus,
            bool? forbeholdOmVideresending,
            bool? svarPaaForesporsel
        )
        {
            // This uses the same parent interface as TargetInformasjonOmForsendelsen, so adding
            // and targeting work from the same cursor position.
            IInformasjonOmForsendelsenParent parentNode = GetTarget<IInformasjonOmForsendelsenParent>();

            InformasjonOmForsendelsen informasjonOmForsendelsen = new InformasjonOmForsendelsen();
            // The forsendelsesstatus value is encoded against code list 7309.
            informasjonOmForsendelsen.__Forsendelsesstatus = GetCS(MessageCodes.MessageCode.KithCode.code_7309_tjenestetype, forsendelsesstatus);

            // Only a supplied flag sets both the value and Specified. A supplied false is a real
            // value and is written, while null is left out.
            if (forbeholdOmVideresending.HasValue)
            {
                informasjonOmForsendelsen.__ForbeholdOmVideresending = forbeholdOmVideresending.Value;
                informasjonOmForsendelsen.__ForbeholdOmVideresendingSpecified = true;
            }

            if (svarPaaForesporsel.HasValue)
            {
                informasjonOmForsendelsen.__SvarPaaForesporsel = svarPaaForesporsel.Value;
                informasjonOmForsendelsen.__SvarPaaForesporselSpecified = true;
            }

            // Plain assignment replaces any earlier node, and any Foresporsel attached to the old
            // node goes with it.
            parentNode.InformasjonOmForsendelsen = informasjonOmForsendelsen;
            // The new node is pushed so that AddForesporsel or GetForesporsel can follow without a
            // separate Target call.
            PushTarget(informasjonOmForsendelsen);
        }
        #endregion

        #region Foresporsel
        /// <summary>
        /// This returns false and nulls every output when no Foresporsel exists. In that case,
        /// nothing is read from the node.
        /// </summary>
        public bool GetForesporsel(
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
            out string refDokIdForesp)
        {
            // This expects InformasjonOmForsendelsen as the current target, which is where
            // AddInformasjonOmForsendelsen leaves the cursor.
            InformasjonOmForsendelsen target = GetTarget<InformasjonOmForsendelsen>();

            Foresporsel foresporsel = target.__Foresporsel;

            // All twelve out parameters must be assigned before any return, which is why each one
            // is set explicitly on this path.
            if (foresporsel == null)
            {
                typeForesp = null;
                typeForespKodeverk = null;
                formaal = null;
                formaalKodeverk = null;
                hastegrad = null;
                typeJournalinfo = null;
                typeJournalinfoKodeverk = null;
                sporsmal = null;
                begrunnelse = null;
                fraDato = null;
                tilDato = null;
                refDokIdForesp = null;

                return false;
            }


            // The static GetCV splits one coded value into its value and its code system, both
            // returned as outputs.
            MessageHandlerTargetingBase.GetCV(foresporsel.__TypeForesp, out typeForesp, out typeForespKodeverk);
            // Formål is read with two separate calls, one for the value and one for its code
            // system. It uses no fixed list.
            formaal = GetCVValue(foresporsel.__Formål);
            formaalKodeverk = GetCVKodeverk(foresporsel.__Formål);
            // Hastegrad is a CS, so only its value comes back. Its list is fixed on write.
            hastegrad = GetCSValue(foresporsel.__Hastegrad);
            MessageHandlerTargetingBase.GetCV(foresporsel.__TypeJournalinfo, out typeJournalinfo, out typeJournalinfoKodeverk);
            // The free-text question and justification are copied as stored.
            sporsmal = foresporsel.Sporsmal;
            begrunnelse = foresporsel.Begrunnelse;
            // Dates are only reported when their Specified marker is set. Otherwise the output is
            // null, even if the field itself holds a value.
            fraDato = foresporsel.__FraDatoSpecified ? (DateTime?)foresporsel.__FraDato : null;
            tilDato = foresporsel.__TilDatoSpecified ? (DateTime?)foresporsel.__TilDato : null;
            // The document reference is a plain string and needs no decoding.
            refDokIdForesp = foresporsel.RefDokIdForesp;

            // Reaching this line means the Foresporsel existed, even if every field inside it is
            // null.
            return true;
        }

        /// <summary>
        /// The current target must be InformasjonOmForsendelsen. Any existing Foresporsel is
        /// replaced. The target stack is not changed.
        /// </summary>
        public void AddForesporsel(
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
            string refDokIdForesp)
        {
            // The node is stored directly in __Foresporsel. No parent interface is involved, so
            // only InformasjonOmForsendelsen can hold it.
            InformasjonOmForsendelsen target = GetTarget<InformasjonOmForsendelsen>();

            Foresporsel foresporsel = new Foresporsel();
            // GetCV takes the code system first and the value second, which is the reverse of this
            // method's parameter order.
            foresporsel.__TypeForesp = GetCV(typeForespKodeverk, typeForesp);
            // Formål is built directly as a CV from the caller's code system. It is not looked up
            // in a fixed code list like Hastegrad is.
            foresporsel.__Formål = new Kith.XmlClasses.CV
            {
                __V = formaal,
                __S = formaalKodeverk,
            };

            // Hastegrad is always encoded against code list 9067, whatever the caller supplies.
            foresporsel.__Hastegrad = GetCS(MessageCodes.MessageCode.KithCode.code_9067_HastegradForASvarePaForesporsel, hastegrad);
            // This uses the same value and code-system pattern as TypeForesp, with the caller's
            // own code system.
            foresporsel.__TypeJournalinfo = GetCV(typeJournalinfoKodeverk, typeJournalinfo);
            foresporsel.Sporsmal = sporsmal;
            foresporsel.Begrunnelse = begrunnelse;

            // A date without a value leaves the field at its default with Specified false, so
            // GetForesporsel reports it as null.
            if (fraDato.HasValue)
            {
                foresporsel.__FraDato = fraDato.Value;
                foresporsel.__FraDatoSpecified = true;
            }

            if (tilDato.HasValue)
            {
                foresporsel.__TilDato = tilDato.Value;
                foresporsel.__TilDatoSpecified = true;
            }

            foresporsel.RefDokIdForesp = refDokIdForesp;

            // The node is attached last. If any GetCV or GetCS call above throws, the existing
            // Foresporsel stays unchanged.
            target.__Foresporsel = foresporsel;
        }
        #endregion

        #region Tilleggsopplysninger pasient
        /// <summary>
        /// Get Tilleggsopplysninger Pasient
        /// </summary>
        /// <returns>True if any data is found for TilleggsopplysningPasient.</returns>
        public bool GetTilleggsopplysningPasient(out string sivilStatus, out bool? borAlene, out string sprak)
        {
            // The outputs are cleared first, so a false return always comes with all-null values.
            sprak = null;
            borAlene = null;
            sivilStatus = null;

            // Any node type that implements ITilleggsopplysningPasientParent can be current here.
            ITilleggsopplysningPasientParent parentNode = GetTarget<ITilleggsopplysningPasientParent>();
            TilleggsopplysningPasient target = parentNode.TilleggsopplysningPasient;
            if (target == null)
            {
                return false;
            }

            // Only the value of the civil status code is returned, not its code list.
            sivilStatus = GetCSValue(target.__SivilStatus);
            // This reads the raw bool without checking __BorAleneSpecified. An element that is
            // absent therefore comes back as false, not null.
            borAlene = target.__BorAlene;
            // The language is decoded in the same way. Its list, 3303, is fixed on write.
            sprak = GetCSValue(target.__Sprak);

            // True means only that the node exists. Its fields can still be null or false.
            return true;
        }

        /// <summary>
        /// This replaces any existing TilleggsopplysningPasient. It does not push, so the target
        /// stays on the parent.
        /// </summary>
        public void AddTilleggsopplysningPasient(
            string sivilStatus,
            bool? borAlene,
            string sprak)
        {
            // This uses the same parent interface as GetTilleggsopplysningPasient, so writing and
            // reading work from the same position.
            ITilleggsopplysningPasientParent parentNode = GetTarget<ITilleggsopplysningPasientParent>();

            TilleggsopplysningPasient newNode = new TilleggsopplysningPasient();
            // Civil status is encoded against list 8724 and language against list 3303.
            newNode.__SivilStatus = GetCS(MessageCodes.MessageCode.KithCode.code_8724_JuridiskSivilstatus, sivilStatus);
            // A null borAlene leaves Specified off, so the element is omitted on serialization.
            if (borAlene.HasValue)
            {
                newNode.__BorAlene = borAlene.Value;
                newNode.__BorAleneSpecified = true;
            }
            newNode.__Sprak = GetCS(MessageCodes.MessageCode.KithCode.code_3303_Spraak, sprak);

            parentNode.TilleggsopplysningPasient = newNode;
        }
        #endregion

        #region Paarorende/foresatte
        /// <summary>
        /// If the cursor is already on a ParorendeForesatt, it first steps out to the collection
        /// parent, so repeated calls walk the siblings. This returns false when no more items
        /// exist.
        /// </summary>
        public bool TargetNextParorendeForesatt()
        {
            // Popping first is what makes a loop work. In a loop such as while
            // (TargetNextParorendeForesatt()) { GetParorendeForesatt(...); }, call one pushes item
            // 1, and call two pops it and pushes item 2.
            StepOutIfCurrentTargetTypeOf<ParorendeForesatt>();

            IParorendeForesattCollectionParent target = GetTarget<IParorendeForesattCollectionParent>();
            // iter is a local copy read from the parent's enum property. Only that local is passed
            // by ref, so any progress kept across calls has to live in the property.
            IEnumerator iter = target.ParorendeForesattCollectionEnum;

            // TargetNext pushes the next item when there is one. Its bool is returned unchanged.
            return TargetNext(target.ParorendeForesattCollection, ref iter);
        }

        public void GetParorendeForesatt(
            out string slektskap,
            out string omsorgsfunksjon,
            out string merknad)
        {
            // This expects the node that TargetNextParorendeForesatt or AddParorendeForesatt left
            // current.
            ParorendeForesatt target = GetTarget<ParorendeForesatt>();

            // Kinship and care role come back as CS values only. Their lists, 9033 and 9050, are
            // fixed on write.
            slektskap = GetCSValue(target.__Slektskap);
            omsorgsfunksjon = GetCSValue(target.__Omsorgsfunksjon);
            // The remark is free text and is copied as stored.
            merknad = target.__Merknad;
        }

        /// <summary>
        /// The collection is created on first add. The new node is pushed, so a later TargetNext
        /// must step out of it first.
        /// </summary>
        public void AddParorendeForesatt(
            string slektskap,
            string omsorgsfunksjon,
            string merknad)
        {
            // The parent interface is resolved before the new node is built.
            IParorendeForesattCollectionParent parentNode = GetTarget<IParorendeForesattCollectionParent>();

            ParorendeForesatt newNode = new ParorendeForesatt();
            newNode.__Slektskap = GetCS(MessageCodes.MessageCode.KithCode.code_9033_Slektskap, slektskap);
            newNode.__Omsorgsfunksjon = GetCS(MessageCodes.MessageCode.KithCode.code_9050_Omsorgsfunksjon, omsorgsfunksjon);
            newNode.__Merknad = merknad;

            // A null collection means there are no items yet. It is created lazily, so a message
            // without relatives has no collection at all.
            if (parentNode.ParorendeForesattCollection == null)
            {
                parentNode.ParorendeForesattCollection = new ArrayList();
            }
            // The ArrayList keeps insertion order.
            parentNode.ParorendeForesattCollection.Add(newNode);

            // The cursor now sits on the new node, which is where GetParorendeForesatt expects it.
            PushTarget(newNode);
        }
        #endregion

        #region Kontaktperson helsepersonell
        /// <summary>
        /// This follows the same step-out-then-advance pattern as TargetNextParorendeForesatt.
        /// </summary>
        public bool TargetNextKontaktpersonHelsepersonell()
        {
            // This pops a current contact person so that repeated calls move on to the next
            // sibling.
            StepOutIfCurrentTargetTypeOf<KontaktpersonHelsepersonell>();

            IKontaktpersonHelsepersonellCollectionParent target = GetTarget<IKontaktpersonHelsepersonellCollectionParent>();
            // The enumerator comes from the parent's enum property, as in the relatives iteration.
            IEnumerator iter = target.KontaktpersonHelsepersonellCollectionEnum;

            // The push result of TargetNext is returned as is.
            return TargetNext(target.KontaktpersonHelsepersonellCollection, ref iter);
        }

        public void GetKontaktpersonHelsepersonell(
            out string merknad)
        {
            // Only the remark is exposed for this node.
            KontaktpersonHelsepersonell target = GetTarget<KontaktpersonHelsepersonell>();

            merknad = target.__Merknad;
        }

        /// <summary>
        /// The collection is created on first add, and the new node becomes the current target.
        /// </summary>
        public void AddKontaktpersonHelsepersonell(string merknad)
        {
            // The node can be added from any parent that implements the collection interface.
            IKontaktpersonHelsepersonellCollectionParent parentNode = GetTarget<IKontaktpersonHelsepersonellCollectionParent>();

            KontaktpersonHelsepersonell newNode = new KontaktpersonHelsepersonell();
            newNode.__Merknad = merknad;

            if (parentNode.KontaktpersonHelsepersonellCollection == null)
            {
                // The collection is created on the first add and reused afterwards.
                parentNode.KontaktpersonHelsepersonellCollection = new ArrayList();
            }
            // The new item is appended after any existing contact persons.
            parentNode.KontaktpersonHelsepersonellCollection.Add(newNode);

            // The new node is pushed, so follow-up calls see the contact person as the current
            // target.
            PushTarget(newNode);
        }
        #endregion

        #region Ansvar for rapport
        /// <summary>
        /// This steps out of any current AnsvarForRapport before it advances to the next one in the
        /// parent's collection.
        /// </summary>
        public bool TargetNextAnsvarForRapport()
        {
            // Stepping out first lets repeated calls visit each report responsibility in turn.
            StepOutIfCurrentTargetTypeOf<AnsvarForRapport>();

            IAnsvarForRapportCollectionParent target = GetTarget<IAnsvarForRapportCollectionParent>();
            IEnumerator iter = target.AnsvarForRapportCollectionEnum;

            // TargetNext's result is returned unchanged.
            return TargetNext(target.AnsvarForRapportCollection, ref iter);
        }

        public void GetAnsvarForRapport(out DateTime? godkjentDato, out string typeRelasjon, out string merknad)
        {
            // This expects the AnsvarForRapport pushed by TargetNextAnsvarForRapport or
            // AddAnsvarForRapport.
            AnsvarForRapport target = GetTarget<AnsvarForRapport>();

            // The date is copied without consulting __GodkjentDatoSpecified.
            godkjentDato = target.__GodkjentDato;
            // Only the value of the relation code is returned. Its code system is not returned.
            typeRelasjon = GetCVValue(target.__TypeRelasjon);
            merknad = target.__Merknad;
        }            

        /// <summary>
        /// The date is normalised through GetDateTime and only marked as present when one is
        /// supplied. The relation type uses code list 8254.
        /// </summary>
        public void AddAnsvarForRapport(DateTime? godkjentDato, string typeRelasjon, string merknad)
        {
            // The collection parent is resolved before the node is built.
            IAnsvarForRapportCollectionParent parentNode = GetTarget<IAnsvarForRapportCollectionParent>();

            AnsvarForRapport newNode = new AnsvarForRapport();
            if (godkjentDato.HasValue)
            {
                // GetDateTime is applied before storing. The getter returns the stored value
                // without transforming it back.
                newNode.__GodkjentDato = MessageHandlerTargetingBase.GetDateTime(godkjentDato.Value);
                newNode.__GodkjentDatoSpecified = true;
            }
            // Here GetCV receives a fixed code list instead of a caller's code system string.
            newNode.__TypeRelasjon = GetCV(MessageCodes.MessageCode.KithCode.code_8254_TypeRelasjon, typeRelasjon);
            newNode.__Merknad = merknad;

            if (parentNode.AnsvarForRapportCollection == null)
            {
                // The collection is created on the first add.
                parentNode.AnsvarForRapportCollection = new ArrayList();
            }
            // The new responsibility is appended to the parent's list.
            parentNode.AnsvarForRapportCollection.Add(newNode);

            // The new node is pushed, so the cursor ends on it.
            PushTarget(newNode);
        }
        #endregion

        #region Dokument er sendt
        /// <summary>
        /// This does not push a target. It reads the next item from the parent's collection through
        /// the parent's enumerator. The outputs are reset first, so on exhaustion it returns false
        /// with defaults (jaNei false).
        /// </summary>
        public bool GetNextSendtDokument(out string opplysning, out bool jaNei, out DateTime? datoSendt, out string typeMottager, out string navnMottager, out string merknad)
        {
            // Nothing is pushed, so the cursor stays on the parent for the whole loop and each
            // call resolves the same collection.
            ISendtDokumentCollectionParent target = GetTarget<ISendtDokumentCollectionParent>();
            IEnumerator iter = target.SendDokumentCollectionEnum;

            merknad = null;
            navnMottager = null;
            typeMottager = null;
            datoSendt = null;
            // jaNei is a plain bool, so false here also stands for not specified.
            jaNei = false;
            opplysning = null;

            // A null result from GetNext ends the iteration and leaves the defaults above in
            // place.
            SendtDokument node = MessageHandlerTargetingBase.GetNext<SendtDokument>(target.SendDokumentCollection, ref iter);
            if (node == null)
            {
                return false;
            }

            merknad = node.__Merknad;
            navnMottager = node.__NavnMottaker;
            // Only the value part of the coded recipient type is returned.
            typeMottager = GetCVValue(node.__TypeMottaker);
            // An unspecified date stays null. A specified date is returned as stored.
            if (node.__DatoSendtSpecified)
            {
                datoSendt = node.__DatoSendt;
            }

            // jaNei is set only when its Specified marker is on. Otherwise it keeps the false set
            // above.
            if (node.__JaNeiSpecified)
            {
                jaNei = node.__JaNei;
            }

            // The document type returns only its value. List 8329 is fixed on write.
            opplysning = GetCVValue(node.__Opplysning);

            return true;
        }

        /// <summary>
        /// jaNei is always written with Specified set to true, so the element is always emitted.
        /// This does not push.
        /// </summary>
        public void AddSendtDokument(string opplysning, bool jaNei, DateTime? datoSendt, string typeMottager, string navnMottager, string merknad)
        {
            // The parent interface is the same one the iterator above reads.
            ISendtDokumentCollectionParent target = GetTarget<ISendtDokumentCollectionParent>();

            SendtDokument newNode = new SendtDokument();
            // Document type uses list 8329, and recipient type uses list 8330.
            newNode.__Opplysning = GetCV(MessageCodes.MessageCode.KithCode.code_8329_Dokumenttype, opplysning);
            // jaNei is not nullable, so false is written as an explicit false element rather than
            // omitted.
            newNode.__JaNei = jaNei;
            newNode.__JaNeiSpecified = true;
            if (datoSendt.HasValue)
            {
                // The sent date goes through GetDateTime before it is stored.
                newNode.__DatoSendt = MessageHandlerTargetingBase.GetDateTime(datoSendt.Value);
                newNode.__DatoSendtSpecified = true;
            }
            newNode.__TypeMottaker = GetCV(MessageCodes.MessageCode.KithCode.code_8330_Adressat, typeMottager);
            newNode.__NavnMottaker = navnMottager;
            newNode.__Merknad = merknad;

            // The collection is created on the first add, and later adds append to the same list.
            if(target.SendDokumentCollection == null)
            {
                target.SendDokumentCollection = new ArrayList();
            }
            // Nothing is pushed, so several documents can be added in a row from the same parent.
            target.SendDokumentCollection.Add(newNode);
        }
        #endregion

        #region Eksisterende tjeneste
        /// <summary>
        /// This iterates the parent's EksisterendeTjeneste collection without pushing. An
        /// unspecified privatTjeneste reads as false, and an unspecified quantity reads as null.
        /// </summary>
        public bool GetNextEksisterendeTjeneste(out string iPlosTjenestetype, out string betegnelseTjeneste, out bool privatTjeneste, out string tjenestenLevertAv, 
            out string opplysningerOmTjenesten, out string antallEnheter, out string enhet, out DateTime? startDato, out DateTime? sluttDato, out string merknad)
        {
            // This uses the same pattern as GetNextSendtDokument: the parent stays current, and
            // the enumerator comes from its property.
            IEksisterendeTjenesteCollectionParent target = GetTarget<IEksisterendeTjenesteCollectionParent>();
            IEnumerator iter = target.EksisterendeTjenesteCollectionEnum;

            merknad = null;
            sluttDato = null;
            startDato = null;
            enhet = null;
            antallEnheter = null;
            opplysningerOmTjenesten = null;
            tjenestenLevertAv = null;
            // privatTjeneste is a plain bool, so false is its default and also stands for not
            // specified.
            privatTjeneste = false;
            betegnelseTjeneste = null;
            iPlosTjenestetype = null;

            // A null result from GetNext ends the iteration with every output at its default.
            EksisterendeTjeneste node = MessageHandlerTargetingBase.GetNext<EksisterendeTjeneste>(target.EksisterendeTjenesteCollection, ref iter);
            if (node == null)
            {
                return false;
            }

            merknad = node.__Merknad;
            // The end and start dates are each returned only when their own Specified marker is
            // set.
            if (node.__SluttdatoSpecified)
            {
                sluttDato = node.__Sluttdato;
            }

            if (node.__StartdatoSpecified)
            {
                startDato = node.__Startdato;
            }

            // The unit is free text and is copied as stored.
            enhet = node.__Enhet;
            if (node.__AntallEnheterSpecified)
            {
                // The decimal is converted back to a string so that it matches the string
                // parameter of AddEksisterendeTjeneste.
                antallEnheter = MessageHandlerTargetingBase.GetDecimal(node.__AntallEnheter);
            }

            opplysningerOmTjenesten = node.__OpplysningerOmTjenesten;
            tjenestenLevertAv = node.__TjenestenLevertAv;

            // privatTjeneste keeps false unless the stored flag is marked as specified.
            if (node.__PrivatTjenesteSpecified)
            {
                privatTjeneste = node.__PrivatTjeneste;
            }

            betegnelseTjeneste = node.__BetegnelseTjeneste;
            // Only the value of the service type code is returned. List 9151 is fixed on write.
            iPlosTjenestetype = GetCVValue(node.__IPLOStjenestetype);

            return true;
        }

        /// <summary>
        /// The node is built fully before the parent is resolved. If the current target is wrong,
        /// nothing is attached.
        /// </summary>
        public void AddEksisterendeTjeneste(string iPlosTjenestetype, string betegnelseTjeneste, bool privatTjeneste, string tjenestenLevertAv, 
            string opplysningerOmTjenesten, string antallEnheter, string enhet, DateTime? startDato, DateTime? sluttDato, string merknad)
        {
            // privatTjeneste is not nullable, so it is always written with Specified set to true.
            EksisterendeTjeneste newNode = new EksisterendeTjeneste();
            // The service type is encoded against list 9151.
            newNode.__IPLOStjenestetype = GetCV(MessageCodes.MessageCode.KithCode.code_9151_iPLOSTjenestetype, iPlosTjenestetype);
            newNode.__BetegnelseTjeneste = betegnelseTjeneste;
            newNode.__PrivatTjeneste = privatTjeneste;
            newNode.__PrivatTjenesteSpecified = true;

            newNode.__TjenestenLevertAv = tjenestenLevertAv;
            newNode.__OpplysningerOmTjenesten = opplysningerOmTjenesten;
            // antallEnheter is always parsed and always marked as specified. The shown code has no
            // branch that omits the element.
            newNode.__AntallEnheter = MessageHandlerTargetingBase.GetDecimal(antallEnheter);
            // Because Specified is set without a condition, the element is always written.
            newNode.__AntallEnheterSpecified = true;

            newNode.__Enhet = enhet;
            // The start and end dates go through GetDateTime. enhet and the text fields are stored
            // as given.
            if (startDato.HasValue)
            {
                newNode.__Startdato = MessageHandlerTargetingBase.GetDateTime(startDato.Value);
                newNode.__StartdatoSpecified = true;
            }

            if (sluttDato.HasValue)
            {
                newNode.__Sluttdato = MessageHandlerTargetingBase.GetDateTime(sluttDato.Value);
                newNode.__SluttdatoSpecified = true;
            }

            newNode.__Merknad = merknad;

            // The parent is resolved only after the node is complete.
            IEksisterendeTjenesteCollectionParent target = GetTarget<IEksisterendeTjenesteCollectionParent>();

            if(target.EksisterendeTjenesteCollection == null)
            {
                target.EksisterendeTjenesteCollection = new ArrayList();
            }

            // Nothing is pushed. The cursor stays on the parent, so repeated calls append
            // siblings.
            target.EksisterendeTjenesteCollection.Add(newNode);
        }
        #endregion

        #region Opplysninger til soknad
        /// <summary>
        /// This returns false with defaults when the element is missing. egensoknadSendt is read
        /// without checking its Specified marker.
        /// </summary>
        public bool GetOpplysningerTilSoknad(out bool egensoknadSendt, out string merknad)
        {
            // The parent is resolved through an interface, so any node type that implements it can
            // be current.
            IOpplysningerTilSoknadParent target = GetTarget<IOpplysningerTilSoknadParent>();
            // An absent node returns false. A present node returns true even when both of its
            // fields hold defaults.
            if (target.OpplysningerTilSoknad == null)
            {
                egensoknadSendt = false;
                merknad = null;
                return false;
            }

            OpplysningerTilSoknad node = target.OpplysningerTilSoknad;
            egensoknadSendt = node.__EgensoknadSendt;
            merknad = node.__Merknad;
            return true;
        }

        /// <summary>
        /// This replaces any existing OpplysningerTilSoknad. egensoknadSendt is always emitted.
        /// </summary>
        public void AddOpplysningerTilSoknad(bool egensoknadSendt, string merknad)
        {
            // The same parent interface is used as in the getter.
            IOpplysningerTilSoknadParent target = GetTarget<IOpplysningerTilSoknadParent>();

            OpplysningerTilSoknad newNode = new OpplysningerTilSoknad();
            newNode.__EgensoknadSendt = egensoknadSendt;
            // Specified is always set, so a false value is emitted rather than dropped.
            newNode.__EgensoknadSendtSpecified = true;
            newNode.__Merknad = merknad;

            // Assignment replaces any earlier OpplysningerTilSoknad on the parent.
            target.OpplysningerTilSoknad = newNode;
        }

        #endregion

        #region Medisinsk diagnose
        /// <summary>
        /// Finds the InfoMedisinskDiagnose node and pushes it
        /// </summary>
        /// <returns>true if InfoMedisinskDiagnose is found, false if not</returns>
        public bool TargetInfoMedisinskDiagnose()
        {
            // This handles the single-child case. TargetNextInfoMedisinskDiagnose walks the
            // collection case.
            IInfoMedisinskDiagnoseParent target = GetTarget<IInfoMedisinskDiagnoseParent>();
            InfoMedisinskDiagnose node = target.InfoMedisinskDiagnose;

            // PushTarget's return value reports whether the node existed. That return value is the
            // result of this method.
            return PushTarget(node);
        }

        /// <summary>
        /// Steps to the next InfoMedisinskDiagnose. The current target must be the IInfoMedisinskDiagnoseCollectionParent
        /// </summary>
        /// <returns>true if a new InfoMedisinskDiagnose is found, false if not</returns>
        public bool TargetNextInfoMedisinskDiagnose()
        {
            // The cursor must be on the collection parent, or on a current InfoMedisinskDiagnose,
            // which is popped first.
            StepOutIfCurrentTargetTypeOf<InfoMedisinskDiagnose>();

            // This is a different interface from IInfoMedisinskDiagnoseParent, and it exposes a
            // collection and its enumerator.
            IInfoMedisinskDiagnoseCollectionParent target = GetTarget<IInfoMedisinskDiagnoseCollectionParent>();
            IEnumerator iter = target.InfoMedisinskDiagnoseEnum;

            // The push result of TargetNext is returned unchanged.
            return TargetNext(target.InfoMedisinskDiagnoseCollection, ref iter);
        }

        /// <summary>
        /// Adds a InfoMedisinskDiagnose target to either IInfoMedisinskDiagnoseParent or IInfoMedisinskDiagnoseCollectionParent.
        /// </summary>
        public void AddInfoMedisinskDiagnoseTarget()
        {
            // The untyped GetTarget lets one method serve both parent shapes. The type checks
            // below choose the branch.
            object target = GetTarget();
            InfoMedisinskDiagnose infoMedisinskDiagnose = new InfoMedisinskDiagnose();

            // The single-parent check comes first, so a node that implements both interfaces gets
            // the diagnosis assigned, not appended.
            if (target is IInfoMedisinskDiagnoseParent)
            {
                IInfoMedisinskDiagnoseParent parent = (IInfoMedisinskDiagnoseParent)target;
                parent.InfoMedisinskDiagnose = infoMedisinskDiagnose;
            }
            else if (target is IInfoMedisinskDiagnoseCollectionParent)
            {
                IInfoMedisinskDiagnoseCollectionParent parent = (IInfoMedisinskDiagnoseCollectionParent)target;
                // The collection is created on the first add under a collection parent.
                if (parent.InfoMedisinskDiagnoseCollection == null)
                {
                    parent.InfoMedisinskDiagnoseCollection = new ArrayList();
                }
                parent.InfoMedisinskDiagnoseCollection.Add(infoMedisinskDiagnose);
            }
            else
            {
                // Any other target type ends here before anything is attached or pushed. The
                // exception names both accepted interfaces.
                throw new InvalidTargetException(target.GetType(), typeof(IInfoMedisinskDiagnoseParent), typeof(IInfoMedisinskDiagnoseCollectionParent));
            }

            // The new container is pushed in either branch, so the cursor ends on it.
            PushTarget(infoMedisinskDiagnose);
        }

        /// <summary>
        /// Gets the MedisinskDiagnose field
        /// </summary>
        public void GetMedisinskDiagnose(out bool hovedDiagnose, out string diagnoseKode, out string diagnoseKodeverk, out string diagnoseBeskrivelse)
        {
            // This is set before the lookup so the out value is defined even when Hoveddiagnose is
            // unspecified.
            hovedDiagnose = false;
            // The diagnosis is read from a TidsperiodeDiagnose, not from InfoMedisinskDiagnose.
            // That period's single MedisinskDiagnose must be present.
            TidsperiodeDiagnose tidsperiodeDiagnose = GetTarget<TidsperiodeDiagnose>();

            // This reads the diagnosis that AddMedisinskDiagnose stores when a period is current.
            MedisinskDiagnose medisinskDiagnose = tidsperiodeDiagnose.__MedisinskDiagnose;

            diagnoseBeskrivelse = medisinskDiagnose.__DiagnoseBeskrivelse;
            diagnoseKode = GetCVValue(medisinskDiagnose.__Diagnosekode);
            diagnoseKodeverk = GetCVKodeverk(medisinskDiagnose.__Diagnosekode);
            // hovedDiagnose keeps false unless its Specified marker is set.
            if (medisinskDiagnose.__HoveddiagnoseSpecified)
            {
                hovedDiagnose = medisinskDiagnose.__Hoveddiagnose;
            }
        }

        /// <summary>
        /// This is a non-pushing iterator over the parent's MedisinskDiagnose collection. It
        /// returns false with null outputs at the end.
        /// </summary>
        public bool GetNextMedisinskDiagnose(out bool hovedDiagnose, out string diagnoseKode, out string diagnoseKodeverk, out string diagnoseBeskrivelse)
        {
            // Every output is reset first, so a false return comes with default values.
            diagnoseBeskrivelse = null;
            diagnoseKode = null;
            hovedDiagnose = false;
            diagnoseKodeverk = null;

            // This reads from the collection interface. Compare GetMedisinskDiagnose, which reads
            // a period's single diagnosis.
            IMedisinskDiagnoseCollectionParent target = GetTarget<IMedisinskDiagnoseCollectionParent>();
            IEnumerator iter = target.MedisinskDiagnoseEnum;

            // Nothing is pushed, so the same parent stays current for the whole iteration.
            MedisinskDiagnose node = MessageHandlerTargetingBase.GetNext<MedisinskDiagnose>(target.MedisinskDiagnoseCollection, ref iter);

            if (node == null)
            {
                return false;
            }

            diagnoseBeskrivelse = node.__DiagnoseBeskrivelse;
            diagnoseKode = GetCVValue(node.__Diagnosekode);
            diagnoseKodeverk = GetCVKodeverk(node.__Diagnosekode);
            // hovedDiagnose is taken from the node only when it was written as specified.
            if (node.__HoveddiagnoseSpecified)
            {
                hovedDiagnose = node.__Hoveddiagnose;
            }

            return true;
        }

        /// <summary>
        /// When the cursor is inside a TidsperiodeDiagnose, the diagnosis becomes that period's
        /// single diagnosis. Otherwise it is appended to the collection parent. hovedDiagnose is
        /// always emitted.
        /// </summary>
        public void AddMedisinskDiagnose(bool hovedDiagnose, string diagnoseKode, string diagnoseKodeverk, string diagnoseBeskrivelse)
        {
            // hovedDiagnose is a plain bool, so both true and false are written.
            MedisinskDiagnose medisinskDiagnose = new MedisinskDiagnose();
            medisinskDiagnose.__Hoveddiagnose = hovedDiagnose;
            medisinskDiagnose.__HoveddiagnoseSpecified = true;
            // The code system comes first and the value second, the reverse of the parameter
            // order.
            medisinskDiagnose.__Diagnosekode = GetCV(diagnoseKodeverk, diagnoseKode);
            medisinskDiagnose.__DiagnoseBeskrivelse = diagnoseBeskrivelse;

            // GetNonMandatoryTarget is used so that a non-period target falls through to the
            // collection branch instead of throwing.
            TidsperiodeDiagnose tidsperiodeDiagnose = GetNonMandatoryTarget<TidsperiodeDiagnose>();

            // With a TidsperiodeDiagnose on top, a second call overwrites the first diagnosis.
            // With a collection parent on top, two calls give two items.
            if (tidsperiodeDiagnose != null)
            {
                tidsperiodeDiagnose.__MedisinskDiagnose = medisinskDiagnose;
            }
            else
            {
                // This is reached only when the current target is not a TidsperiodeDiagnose.
                IMedisinskDiagnoseCollectionParent target = GetTarget<IMedisinskDiagnoseCollectionParent>();

                if (target.MedisinskDiagnoseCollection == null)
                {
                    // The typed MedisinskDiagnoseCollection is created on the first add.
                    target.MedisinskDiagnoseCollection = new MedisinskDiagnoseCollection();
                }
                // Neither branch pushes, so the cursor stays where it was.
                target.MedisinskDiagnoseCollection.Add(medisinskDiagnose);
            }

        }
        #endregion

        #region Medisinskfaglige opplysninger
        public bool TargetMedisinskfagligeOpplysninger()
        {
            // The parent is resolved through its interface, so different message types can hold
            // the same child.
            IMedisinskfagligeOpplysningerParent target = GetTarget<IMedisinskfagligeOpplysningerParent>();
            MedisinskfagligeOpplysninger node = target.MedisinskfagligeOpplysninger;

            // PushTarget's result is returned as is.
            return PushTarget(node);
        }

        #region Registrert blodtype
        /// <summary>
        /// The current target must be MedisinskfagligeOpplysninger, and it must already have a
        /// RegistrertBlodtype.
        /// </summary>
        public void GetRegistrertBlodtype(out string blodtype, out string rhesusgruppe, out string merknad)
        {
            // This expects MedisinskfagligeOpplysninger as the current target, as left by
            // TargetMedisinskfagligeOpplysninger or AddMedisinskfagligeOpplysningerTarget.
            MedisinskfagligeOpplysninger target = GetTarget<MedisinskfagligeOpplysninger>();

            RegistrertBlodtype node = target.__RegistrertBlodtype;

            // Blood type and rhesus group return only their CS values.
            blodtype = GetCSValue(node.__Blodtype);
            rhesusgruppe = GetCSValue(node.__Rhesusgruppe);
            merknad = node.__Merknad;
        }

        /// <summary>
        /// This replaces any existing blood type. Blodtype uses code list 9160 and Rhesusgruppe
        /// uses 9161.
        /// </summary>
        public void AddRegistrertBlodtype(string blodtype, string rhesusgruppe, string merknad)
        {
            // The same current target is expected as in the getter.
            MedisinskfagligeOpplysninger target = GetTarget<MedisinskfagligeOpplysninger>();

            RegistrertBlodtype node = new RegistrertBlodtype();
            node.__Blodtype = GetCS(MessageCodes.MessageCode.KithCode.code_9160_Blodtype, blodtype);
            node.__Rhesusgruppe = GetCS(MessageCodes.MessageCode.KithCode.code_9161_Rhesusgruppe, rhesusgruppe);
            node.__Merknad = merknad;

            // Nothing is pushed, since the blood type has no children handled here.
            target.__RegistrertBlodtype = node;
        }
        #endregion

        #region Info tidligere sykdommer
        public bool TargetNextInfoTidligereSykdommer()
        {
            // This pops a current InfoTidligereSykdommer so that repeated calls step through its
            // siblings.
            StepOutIfCurrentTargetTypeOf<InfoTidligereSykdommer>();

            // The parent is the concrete MedisinskfagligeOpplysninger type, not an interface.
            MedisinskfagligeOpplysninger target = GetTarget<MedisinskfagligeOpplysninger>();
            IEnumerator iter = target.InfoTidligereSykdommerEnum;

            // This makes sure the enumerator is initialised for this collection before TargetNext
            // advances it.
            CollectionHelper.GetEnumerator(target.__InfoTidligereSykdommerCollection, ref iter);

            // The push result of TargetNext is returned unchanged.
            return TargetNext(target.__InfoTidligereSykdommerCollection, ref iter);
        }

        /// <summary>
        /// InitCollection creates the collection if needed. The new InfoTidligereSykdommer is
        /// appended and pushed.
        /// </summary>
        public void AddInfoTidligereSykdommerTarget()
        {
            // The current target must be the same concrete parent that the iterator above uses.
            MedisinskfagligeOpplysninger target = GetTarget<MedisinskfagligeOpplysninger>();
            // InitCollection takes the field by ref, so it can replace a null field with a new
            // collection in place.
            CollectionHelper.InitCollection(ref target.__InfoTidligereSykdommerCollection);

            InfoTidligereSykdommer node = new InfoTidligereSykdommer();
            // The empty item is appended before any of its content is set.
            target.__InfoTidligereSykdommerCollection.Add(node);

            // The new item is pushed so that AddTidligereSykdomFragment can fill it next.
            PushTarget(node);
        }

        #region Tidligere sykdom fragement
        /// <summary>
        /// The current target must be InfoTidligereSykdommer with a fragment present. The flag is
        /// read without consulting its Specified marker.
        /// </summary>
        public void GetTidligereSykdomFragment(out bool funksjonshemmingKroniskSykdom, out string tidligereSykdom, out string diagnoseKode, out string diagnoseKodeverk)
        {
            // This expects an InfoTidligereSykdommer as the current target, such as the one
            // TargetNextInfoTidligereSykdommer pushed.
            InfoTidligereSykdommer target = GetTarget<InfoTidligereSykdommer>();

            TidligereSykdomFragment node = target.__TidligereSykdomFragment;

            // The code value and the code system are returned as two strings.
            diagnoseKode = GetCVValue(node.__Diagnosekode);
            diagnoseKodeverk = GetCVKodeverk(node.__Diagnosekode);
            tidligereSykdom = node.__TidligereSykdom;
            funksjonshemmingKroniskSykdom = node.__FunksjonshemmingKroniskSykdom;
        }

        /// <summary>
        /// This replaces the single fragment on the current InfoTidligereSykdommer. The flag is
        /// always emitted.
        /// </summary>
        public void AddTidligereSykdomFragment(bool funksjonshemmingKroniskSykdom, string tidligereSykdom, string diagnosekode, string diagnosekodeverk)
        {
            // This writes to the item pushed by AddInfoTidligereSykdommerTarget or
            // TargetNextInfoTidligereSykdommer.
            InfoTidligereSykdommer target = GetTarget<InfoTidligereSykdommer>();

            TidligereSykdomFragment node = new TidligereSykdomFragment();
            // The code system comes first and the value second. The parameters arrive in the
            // opposite order.
            node.__Diagnosekode = GetCV(diagnosekodeverk, diagnosekode);
            node.__TidligereSykdom = tidligereSykdom;
            node.__FunksjonshemmingKroniskSykdom = funksjonshemmingKroniskSykdom;
            node.__FunksjonshemmingKroniskSykdomSpecified = true;

            // Each item holds one fragment, so a second call replaces the first.
            target.__TidligereSykdomFragment = node;
        }
        #endregion
        #endregion
        #endregion

        #region EPJ Common Shared
        /// <summary>
        /// Add Journaltekst tag with notat and merknad
        /// </summary>
        /// <exception cref="Common.Common.Exceptions.InvalidTargetException">Throws InvalidTagException if illegal target </exception>
        public void AddJournaltekst(string overskriftskodeverk, string overskriftskode, string notat, string merknad)
        {
            // The call is forwarded to the journal note helper, which works on the shared
            // TargetStack.
            EpjJournalnotatHandler.AddJournaltekst(overskriftskodeverk, overskriftskode, notat, merknad);
        }

        /// <summary>
        /// Get Journaltekst. If no journaltekst is found in current message then the message is set to null.
        /// </summary>
        /// <exception cref="Common.Common.Exceptions.InvalidTargetException">Throws Exception if illegal target </exception>
        public void GetJournaltekst(out string overskriftskode,out string overskriftskodeKodeverk, out string notat, out string merknad)
        {
            // The same helper instance answers the read, so it sees the nodes that AddJournaltekst
            // wrote.
            EpjJournalnotatHandler.GetJournaltekst(out overskriftskode,out overskriftskodeKodeverk, out notat, out merknad);
        }

        /// <summary>
        /// While targeting ArrayList get next Journaltekst.
        /// </summary>
        /// <exception cref="Common.Common.Exceptions.InvalidTargetException">Throws Exception if illegal target </exception>
        public bool GetNextJournaltekst(out string overskriftskode,out string overskriftskodeKodeverk, out string notat, out string merknad)
        {
            // The iteration state and the result come entirely from the helper.
            return EpjJournalnotatHandler.GetNextJournaltekst(out overskriftskode,out overskriftskodeKodeverk, out notat, out merknad);
        }

        /// <summary>
        /// This delegates to EpjMessageHandler, which is a different instance from the one used for
        /// the medication calls.
        /// </summary>
        public void GetMetaInfo(out EPJ.Common.XmlClasses.basiskomponenttype? basiskomponenttype, out string komponenttype, out EPJ.Common.XmlClasses.informasjonskategori? informasjonskategori, out string komponentId, out string referanseViktigTilleggsinfo)
        {
            // All three meta-info calls go through EpjMessageHandler, so two EPJ medication-type
            // helpers work over the one stack.
            EpjMessageHandler.GetMetaInfo(out basiskomponenttype, out komponenttype, out informasjonskategori, out komponentId, out referanseViktigTilleggsinfo);
        }

        public void AddMetaInfo(string komponentId, string referanseViktigTilleggsinfo)
        {
            // This overload passes an explicit component id, and the overload below does not.
            EpjMessageHandler.AddMetaInfo(komponentId, referanseViktigTilleggsinfo);
        }

        public void AddMetaInfo(string referanseViktigTilleggsinfo)
        {
            // The arguments are forwarded unchanged to the same helper as the other overload.
            EpjMessageHandler.AddMetaInfo(referanseViktigTilleggsinfo);
        }
        #endregion

        #region EPJ CAVE
        /// <summary>
        /// Adds a new Cave context into the message under GeneriskMelding if it does not exists.
        /// </summary>
        public void TargetCave()
        {
            // Every Cave call goes to one lazily created EpjCaveHandler, so its state persists
            // between calls.
            EpjCaveHandler.TargetCave();
        }

        /// <summary>
        /// Adds a new SakshodeCave under Cave if it does not exists.
        /// </summary>
        public void TargetSakshodeCave()
        {
            // The helper decides where the cursor ends up.
            EpjCaveHandler.TargetSakshodeCave();
        }

        /// <summary>
        /// Adds a new SakshodeCave target under Cave if target is of type CaveParent.
        /// </summary>
        /// <returns>The komponentId</returns>
        public string AddSakshodeCaveTarget()
        {
            // The returned component id comes from the helper unchanged.
            return EpjCaveHandler.AddSakshodeCaveTarget();
        }

        /// <summary>
        /// Adds an AllerginotatCollection target under Cave if target is of Parent type CaveParent
        /// </summary>
        /// <returns>The komponentId</returns>
        public string AddAllerginotatTarget()
        {
            // As with AddSakshodeCaveTarget, the helper's component id is passed through.
            return EpjCaveHandler.AddAllerginotatTarget();
        }

        public bool GetNextStikkordCave(out string caveStikkord)
        {
            // The keyword iterator lives entirely in the Cave helper.
            return EpjCaveHandler.GetNextStikkordCave(out caveStikkord);
        }

        public void AddStikkordCave(string caveStikkord)
        {
            // The keyword is added under whatever Cave node the helper finds current.
            EpjCaveHandler.AddStikkordCave(caveStikkord);
        }

        /// <summary>
        /// Targets the next Allerginotat node from the current AllerginotatCollection as target
        /// </summary>
        public bool TargetNextAllerginotat()
        {
            // The push result comes from the helper.
            return EpjCaveHandler.TargetNextAllerginotat();
        }

        /// <summary>
        /// Retrieves the allergi information from the current target which needs to be an Allerginotat node.
        /// </summary>
        /// <param name="hensynVedForskrivning">true of false</param>
        /// <param name="hensynMatDrikke">true or false</param>
        /// <param name="kontaktallergi">true of false</param>
        /// <param name="pollenInnsektstikk">true of false</param>
        /// <param name="allergiskMot">elaboration</param>
        /// <param name="virkestoffLegemiddel">virkestoff the allergy is targeted at if this applies, Kith code recommended</param> 
        /// <param name="kodeAnnetStoff">other substance allerigy is targeted at if this applies. Kith code ref 9016</param>
        /// <param name="anafylaktiskeReaksjoner">elaboration</param>
        public void GetAllergi(out bool hensynVedForskrivning, out bool hensynMatDrikke, out bool kontaktallergi, out bool pollenInnsektstikk, out string allergiskMot, out string virkestoffLegemiddel, out string virkestoffLegemiddelKodeverk, out string kodeAnnetStoff, out string kodeAnnetStoffKodeverk, out string anafylaktiskeReaksjoner)
        {
            // The arguments are passed through in the same order as the helper's signature.
            EpjCaveHandler.GetAllergi(out hensynVedForskrivning, out hensynMatDrikke, out kontaktallergi, out pollenInnsektstikk, out allergiskMot, out virkestoffLegemiddel, out virkestoffLegemiddelKodeverk, out kodeAnnetStoff, out kodeAnnetStoffKodeverk,  out anafylaktiskeReaksjoner);
        }

        /// <summary>
        /// Adds allergi information to current Allerginotat target
        /// </summary>
        /// <param name="hensynVedForskrivning">Cannot be null</param>
        /// <param name="hensynMatDrikke">Cannot be null</param>
        /// <param name="kontaktallergi">Cannot be null</param>
        /// <param name="pollenInnsektstikk">Can be null because it is of the type Nillable</param>
        /// <param name="allergiskMot">Can be null</param>
        /// <param name="virkestoffLegemiddelKode">Kan benyttes for å spesifisere stoffet det er allergi mot dersom dette er et virkestoff i et legemiddel. Kith kode 9020</param>
        /// <param name="virkestoffLegemiddelDN">Dersom kodeverket i virkestoffLegemiddelKode ikke har noe tilsvarende kode må denne benyttes for å angi hvilket virkestoff det er allergi mot. Kith kode 9020. Can be null</param>
        /// <param name="kodeAnnetStoff">Kan benyttes for å spesifisere et stoff det er allergi mot som ikke er et virkestoff i et legemiddel. Kith 9016.</param>
        /// <param name="anafylaktiskeReaksjoner">Can be null</param>
        public void AddAllergi(bool hensynVedForskrivning, bool hensynMatDrikke, bool kontaktallergi, bool pollenInnsektstikk, string allergiskMot, string virkestoffLegemiddelKode, string virkestoffLegemiddelKodeverk, string virkestoffLegemiddelDN, string kodeAnnetStoff, string kodeAnnetStoffKodeverk, string anafylaktiskeReaksjoner)
        {
            // All eleven arguments are forwarded unchanged. Null handling belongs to the helper.
            EpjCaveHandler.AddAllergi(hensynVedForskrivning, hensynMatDrikke, kontaktallergi, pollenInnsektstikk, allergiskMot, virkestoffLegemiddelKode, virkestoffLegemiddelKodeverk, virkestoffLegemiddelDN, kodeAnnetStoff, kodeAnnetStoffKodeverk, anafylaktiskeReaksjoner);
        }
        #endregion

        #region EPJ Journalnotat
        public void TargetNotater()
        {
            // The call is forwarded to the shared journal note helper.
            EpjJournalnotatHandler.TargetNotater();
        }

        /// <summary>
        /// Adds a target of NotaterCollection under GeneriskMelding
        /// </summary>
        public string AddNotaterTarget()
        {
            // The returned string comes from the helper unchanged.
            return EpjJournalnotatHandler.AddNotaterTarget();
        }

        /// <summary>
        /// Targets next GenereltJournalnotat from Notater
        /// </summary>
        /// <returns>true if GenereltJournalnotat target is found</returns>
        public bool TargetNextGenereltJournalnotat()
        {
            // The helper advances and pushes the next journal note.
            return EpjJournalnotatHandler.TargetNextGenereltJournalnotat();
        }

        /// <summary>
        /// Adds a target of GenereltJournalnotatCollection under Notater
        /// </summary>
        public string AddGenereltJournalnotatTarget()
        {
            // The helper creates the collection target and returns its id.
            return EpjJournalnotatHandler.AddGenereltJournalnotatTarget();
        }
        #endregion

        /// <summary>
        /// This pushes the parent's single child. Because there is only one child, a repeated
        /// call made while on that child steps out of it and returns false.
        /// </summary>
        public bool TargetNextMedisinskfagligeOpplysninger()
        {
            // A non-null result means the cursor is on the child pushed by an earlier call.
            // Starting on OverforingMedisinskeOpplysninger, call one pushes and returns true, and
            // call two pops and returns false, so a while loop runs once.
            if (GetNonMandatoryTarget<MedisinskfagligeOpplysninger>() != null)
            {
                StepOutIfCurrentTargetTypeOf<MedisinskfagligeOpplysninger>();
                return false;
            }

            // This is reached only when the cursor is not already on the child.
            OverforingMedisinskeOpplysninger target = GetTarget<OverforingMedisinskeOpplysninger>();
            MedisinskfagligeOpplysninger node = target.__MedisinskfagligeOpplysninger;

            // PushTarget's result decides whether the loop body runs.
            return PushTarget(node);

        }

        #region Other info
        /// <summary>
        /// This replaces any existing child and pushes the new one.
        /// </summary>
        public void AddInfoAndreViktigeOpplysningerTarget()
        {
            // Any parent that implements the interface can receive the new node.
            IInfoAndreViktigeOpplysningerParent parentNode = GetTarget<IInfoAndreViktigeOpplysningerParent>();

            InfoAndreViktigeOpplysninger newNode = new InfoAndreViktigeOpplysninger();
            // Assignment replaces any earlier node together with its contents.
            parentNode.InfoAndreViktigeOpplysninger = newNode;

            // The new node is pushed so that its children can be added next.
            PushTarget(newNode);
        }

        public bool TargetInfoAndreViktigeOpplysninger()
        {
            // The same parent interface is used as in the adder above.
            IInfoAndreViktigeOpplysningerParent target = GetTarget<IInfoAndreViktigeOpplysningerParent>();
            InfoAndreViktigeOpplysninger node = target.InfoAndreViktigeOpplysninger;

            // PushTarget's result is returned unchanged.
            return PushTarget(node);
        }
        #endregion

        #region Sykepleier dokumentasjon fragment
        public bool TargetSykepleierdokumentasjon()
        {
            // The parent is resolved through ISykepleierdokumentasjonParent.
            ISykepleierdokumentasjonParent target = GetTarget<ISykepleierdokumentasjonParent>();
            Sykepleierdokumentasjon node = target.Sykepleierdokumentasjon;

            // The push result tells the caller whether a Sykepleierdokumentasjon was there to
            // enter.
            return PushTarget(node);
        }

        /// <summary>
        /// This replaces any existing Sykepleierdokumentasjon on the parent and leaves the new node
        /// as the current target.
        /// </summary>
        public void AddSykepleierdokumentasjonTarget()
        {
            // This is the same parent lookup as in TargetSykepleierdokumentasjon.
            ISykepleierdokumentasjonParent target = GetTarget<ISykepleierdokumentasjonParent>();

            Sykepleierdokumentasjon node = new Sykepleierdokumentasjon();
            target.Sykepleierdokumentasjon = node;

            // The new node is pushed, so AddInfoFraSykepleierTarget and the other
            // Sykepleierdokumentasjon adders can follow.
            PushTarget(node);
        }

        public void AddInfoFraSykepleierTarget()
        {
            // This expects Sykepleierdokumentasjon as the current target. The single
            // InfoFraSykepleier child is replaced.
            Sykepleierdokumentasjon target = GetTarget<Sykepleierdokumentasjon>();

            InfoFraSykepleier node = new InfoFraSykepleier();
            target.__InfoFraSykepleier = node;
            // The new node is pushed so that AddOpplysningerRelevantOppfolging finds
            // InfoFraSykepleier current.
            PushTarget(node);
        }

        public bool TargetInfoFraSykepleier()
        {
            // This expects Sykepleierdokumentasjon as the current target, as in the adder.
            Sykepleierdokumentasjon target = GetTarget<Sykepleierdokumentasjon>();
            InfoFraSykepleier node = target.__InfoFraSykepleier;

            // PushTarget's result is returned as is.
            return PushTarget(node);
        }

        public void AddInfoAvtaleOmLegemiddeladmTarget()
        {
            // Like AddInfoFraSykepleierTarget, this replaces the single child and then pushes it.
            Sykepleierdokumentasjon target = GetTarget<Sykepleierdokumentasjon>();

            InfoAvtaleOmLegemiddeladm node = new InfoAvtaleOmLegemiddeladm();
            target.__InfoAvtaleOmLegemiddeladm = node;
            // The new node is pushed so that AddAvtaleOmAdmLegemidlerTarget can follow.
            PushTarget(node);
        }

        /// <summary>
        /// This returns false with null outputs when the element is absent. Each flag is null
        /// unless its Specified marker is set.
        /// </summary>
        public bool GetOpplysningerRelevantOppfolging(out bool? bandasjemateriellEngangsutstyr, out bool? hjelpLegemiddeladm, out string endringFunksjonsnivaa)
        {
            endringFunksjonsnivaa = null;
            hjelpLegemiddeladm = null;
            bandasjemateriellEngangsutstyr = null;
            // This expects InfoFraSykepleier as the current target, as left by
            // TargetInfoFraSykepleier or AddInfoFraSykepleierTarget.
            InfoFraSykepleier target = GetTarget<InfoFraSykepleier>();

            if (target.__OpplysningerRelevantOppfolging != null)
            {
                // The free-text change in function level is copied even when both flags are
                // unspecified.
                endringFunksjonsnivaa = target.__OpplysningerRelevantOppfolging.__EndringFunksjonsnivaa;
                if (target.__OpplysningerRelevantOppfolging.__HjelpLegemiddeladmSpecified)
                {
                    hjelpLegemiddeladm = target.__OpplysningerRelevantOppfolging.__HjelpLegemiddeladm;
                }

                if (target.__OpplysningerRelevantOppfolging.__BandasjemateriellEngangsutstyrSpecified)
                {
                    bandasjemateriellEngangsutstyr = target.__OpplysningerRelevantOppfolging.__BandasjemateriellEngangsutstyr;
                }

                // True means only that the node exists. The individual outputs can still be null.
                return true;
            }
            return false;
        }

        /// <summary>
        /// The node is built before resolving InfoFraSykepleier, and it replaces any previous
        /// value. This does not push.
        /// </summary>
        public void AddOpplysningerRelevantOppfolging(bool? bandasjemateriellEngangsutstyr, bool? hjelpLegemiddeladm, string endringFunksjonsnivaa)
        {
            // The local named target holds the new child here. The parent is resolved later as
            // parentNode.
            OpplysningerRelevantOppfolging target = new OpplysningerRelevantOppfolging();

            // A flag is marked as specified only when it has a value. A null flag is omitted on
            // serialization.
            if (bandasjemateriellEngangsutstyr.HasValue)
            {
                target.__BandasjemateriellEngangsutstyr = bandasjemateriellEngangsutstyr.Value;
                target.__BandasjemateriellEngangsutstyrSpecified = true;
            }

            if (hjelpLegemiddeladm.HasValue)
            {
                target.__HjelpLegemiddeladm = hjelpLegemiddeladm.Value;
                target.__HjelpLegemiddeladmSpecified = true;
            }

            // The free text is stored even when it is null.
            target.__EndringFunksjonsnivaa = endringFunksjonsnivaa;

            // The parent is resolved after the child is complete.
            InfoFraSykepleier parentNode = GetTarget<InfoFraSykepleier>();
            // Assignment replaces any earlier value, and the cursor stays on InfoFraSykepleier.
            parentNode.__OpplysningerRelevantOppfolging = target;
        }


        #region Legemidler
        public bool TargetLegemidlerAdministrertVedOverforing()
        {
            // Medication calls go to EpjLegemiddelHandler, which is a different instance from
            // EpjMessageHandler.
            return EpjLegemiddelHandler.TargetLegemidlerAdministrertVedOverforing();
        }

        public bool TargetNextLegemidlerAdministrertVedOverforing()
        {
            // The helper keeps its own enumeration state between calls.
            return EpjLegemiddelHandler.TargetNextLegemidlerAdministrertVedOverforing();
        }

        public void GetLegemidlerAdministrertVedOverforing(out bool hasAdmAvHelsepersonell, out bool hasEgenadministrering)
        {
            // The two flags report which administration children the helper finds.
            EpjLegemiddelHandler.GetLegemidlerAdministrertVedOverforing(out hasAdmAvHelsepersonell, out hasEgenadministrering);
        }

        public bool TargetNextAdmAvHelsepersonell()
        {
            // The push result comes from the helper.
            return EpjLegemiddelHandler.TargetNextAdmAvHelsepersonell();
        }

        public string AddLegemidlerAdministrertVedOverforingTarget()
        {
            // The returned id comes from the helper unchanged.
            return EpjLegemiddelHandler.AddLegemidlerAdministrertVedOverforingTarget();
        }

        public void GetAdmAvHelsepersonell(out string admEnkeltdoseValue, out string admEnkeltdoseUnit, out DateTime admStart, out DateTime? admSlutt, out string admStatus)
        {
            // admStart is not nullable, so it is always reported. Only admSlutt can be null.
            EpjLegemiddelHandler.GetAdmAvHelsepersonell(out admEnkeltdoseValue, out admEnkeltdoseUnit, out admStart, out admSlutt, out admStatus);
        }

        public void AddAdmAvHelsepersonellTarget(string admEnkeltdoseValue, string admEnkeltdoseUnit, DateTime admStart, DateTime? admSlutt, string admStatus)
        {
            // A start time is always required, because admStart is a plain DateTime.
            EpjLegemiddelHandler.AddAdmAvHelsepersonellTarget(admEnkeltdoseValue, admEnkeltdoseUnit, admStart, admSlutt, admStatus);
        }

        public bool GetAdministrertLegemiddel(out string kvantum)
        {
            // The helper's bool is returned as is.
            return EpjLegemiddelHandler.GetAdministrertLegemiddel(out kvantum);
        }

        public void AddAdministrertLegemiddel(string kvantum)
        {
            // The quantity string is forwarded unchanged.
            EpjLegemiddelHandler.AddAdministrertLegemiddel(kvantum);
        }

        public bool TargetNextEgenadministrering()
        {
            // The helper advances and pushes the next self-administration entry.
            return EpjLegemiddelHandler.TargetNextEgenadministrering();
        }

        public void GetEgenadministrering(out string admEnkeltdoseValue, out string admEnkeltdoseUnit, out DateTime admStart, out DateTime? admSlutt)
        {
            // The start and end follow the same nullability as in GetAdmAvHelsepersonell.
            EpjLegemiddelHandler.GetEgenadministrering(out admEnkeltdoseValue, out admEnkeltdoseUnit, out admStart, out admSlutt);
        }

        public void AddEgenadministreringTarget(string admEnkeltdoseValue, string admEnkeltdoseUnit, DateTime admStart, DateTime? admSlutt)
        {
            // The arguments are forwarded unchanged.
            EpjLegemiddelHandler.AddEgenadministreringTarget(admEnkeltdoseValue, admEnkeltdoseUnit, admStart, admSlutt);
        }

        public bool GetNextUtlevertLegemiddel(out string AntEnkeltdoser)
        {
            // The helper's iterator decides when this returns false.
            return EpjLegemiddelHandler.GetNextUtlevertLegemiddel(out AntEnkeltdoser);
        }

        public void AddNextUtlevertLegemiddel(string AntEnkeltdoser)
        {
            // The dose count is forwarded as a string, without parsing it here.
            EpjLegemiddelHandler.AddNextUtlevertLegemiddel(AntEnkeltdoser);
        }
        #endregion
        #endregion

        #region Info avtale om legemiddeladm.
        public bool TargetInfoAvtaleOmLegemiddeladm()
        {
            // The parent is resolved through IInfoAvtaleOmLegemiddeladmParent.
            IInfoAvtaleOmLegemiddeladmParent target = GetTarget<IInfoAvtaleOmLegemiddeladmParent>();
            InfoAvtaleOmLegemiddeladm node = target.InfoAvtaleOmLegemiddeladm;

            // PushTarget's result is returned unchanged.
            return PushTarget(node);

        }

        #region Avtale om administrering av legemidler
        public void TargetAvtaleOmAdmLegemidler()
        {
            // This expects InfoAvtaleOmLegemiddeladm as the current target.
            InfoAvtaleOmLegemiddeladm target = GetTarget<InfoAvtaleOmLegemiddeladm>();
            AvtaleOmAdmLegemidler node = target.__AvtaleOmAdmLegemidler;

            // The push result is discarded, so callers cannot tell whether AvtaleOmAdmLegemidler
            // existed.
            PushTarget(node);
        }

        /// <summary>
        /// The return value reports whether the element exists. Flags that are not specified read
        /// as false.
        /// </summary>
        public bool GetAvtaleOmAdmLegemidler(out bool avtaleAdmLegemidler, out bool avtaleAdmMultidose, out string merknad)
        {
            // Both flags start at false, which is also what an unspecified flag reads as.
            avtaleAdmMultidose = false;
            avtaleAdmLegemidler = false;
            merknad = null;
            // This expects InfoAvtaleOmLegemiddeladm as the current target, as in
            // TargetAvtaleOmAdmLegemidler.
            InfoAvtaleOmLegemiddeladm target = GetTarget<InfoAvtaleOmLegemiddeladm>();
            AvtaleOmAdmLegemidler avtaleOmAdmLegemidler = target.__AvtaleOmAdmLegemidler;

            // When the node is absent, every output keeps its default.
            if (avtaleOmAdmLegemidler != null)
            {
                if (avtaleOmAdmLegemidler.__AvtaleAdmLegemidlerSpecified)
                {
                    avtaleAdmLegemidler = avtaleOmAdmLegemidler.__AvtaleAdmLegemidler;
                }

                if (avtaleOmAdmLegemidler.__AvtaleAdmMultidoseSpecified)
                {
                    avtaleAdmMultidose = avtaleOmAdmLegemidler.__AvtaleAdmMultidose;
                }

                merknad = avtaleOmAdmLegemidler.__Merknad;
            }

            // The result depends only on whether the node exists.
            return avtaleOmAdmLegemidler == null ? false : true;
        }

        /// <summary>
        /// Both flags are always emitted. The new node becomes the current target, ready for
        /// AddAdmInstrukserTarget.
        /// </summary>
        public void AddAvtaleOmAdmLegemidlerTarget(bool avtaleAdmLegemidler, bool avtaleAdmMultidose, string merknad)
        {
            // The node is built fully before the parent is resolved.
            AvtaleOmAdmLegemidler avtaleOmAdmLegemidler = new AvtaleOmAdmLegemidler();
            avtaleOmAdmLegemidler.__AvtaleAdmLegemidler = avtaleAdmLegemidler;
            // Both Specified markers are set without a condition, so false values are written as
            // well.
            avtaleOmAdmLegemidler.__AvtaleAdmLegemidlerSpecified = true;
            avtaleOmAdmLegemidler.__AvtaleAdmMultidose = avtaleAdmMultidose;
            avtaleOmAdmLegemidler.__AvtaleAdmMultidoseSpecified = true;
            avtaleOmAdmLegemidler.__Merknad = merknad;

            // This expects InfoAvtaleOmLegemiddeladm as the current target.
            InfoAvtaleOmLegemiddeladm target = GetTarget<InfoAvtaleOmLegemiddeladm>();
            // Assignment replaces any earlier agreement, including its AdmInstrukser.
            target.__AvtaleOmAdmLegemidler = avtaleOmAdmLegemidler;

            // The new node is pushed so that AddAdmInstrukserTarget finds AvtaleOmAdmLegemidler
            // current.
            PushTarget(avtaleOmAdmLegemidler);
        }
        #endregion

        #region Adm instrukser
        public bool TargetAdmInstrukser()
        {
            // This expects AvtaleOmAdmLegemidler as the current target.
            AvtaleOmAdmLegemidler target = GetTarget<AvtaleOmAdmLegemidler>();
            AdmInstrukser node = target.__AdmInstrukser;

            // PushTarget's result is returned as is.
            return PushTarget(node);
        }

        public void GetAdmInstrukser(out string utleveringsform)
        {
            // This starts as null, so an absent AdmInstrukser yields null.
            utleveringsform = null;
            AvtaleOmAdmLegemidler target = GetTarget<AvtaleOmAdmLegemidler>();
            AdmInstrukser node = target.__AdmInstrukser;

            // The delivery form is read only when the instructions exist.
            if (node != null)
            {
                // Only the value of the delivery form is returned.
                utleveringsform = GetCSValue(node.__Utleveringsform);
            }
        }

        /// <summary>
        /// The delivery form uses code list 9135. The node replaces any existing AdmInstrukser and
        /// is pushed.
        /// </summary>
        public void AddAdmInstrukserTarget(string utleveringsform)
        {
            // The node is built before the parent is resolved.
            AdmInstrukser newNode = new AdmInstrukser();
            newNode.__Utleveringsform = GetCS(MessageCodes.MessageCode.KithCode.code_9135_LegemiddelUtleveringsform, utleveringsform);

            // This expects AvtaleOmAdmLegemidler as the current target, as left by
            // AddAvtaleOmAdmLegemidlerTarget.
            AvtaleOmAdmLegemidler target = GetTarget<AvtaleOmAdmLegemidler>();
            target.__AdmInstrukser = newNode;

            // The new node is pushed so that AddNextSarskilteTiltak and GetNextSarskilteTiltak
            // find AdmInstrukser current.
            PushTarget(newNode);
        }
        #endregion

        #region Særlige tiltak
        /// <summary>
        /// The end of the collection is detected through a null decoded value. An item whose CS
        /// value is null also ends the iteration.
        /// </summary>
        public bool GetNextSarskilteTiltak(out string sarskilTiltak)
        {
            // This expects AdmInstrukser as the current target. Nothing is pushed while iterating.
            AdmInstrukser target = GetTarget<AdmInstrukser>();
            IEnumerator iter = target.SarskilteTiltakEnum;

            // The items are bare CS values, so GetNext returns the coded value itself.
            KithClasses.CS node = MessageHandlerTargetingBase.GetNext<KithClasses.CS>(target.__SarskilteTiltakCollection, ref iter);
            // The value is decoded before the result is decided.
            sarskilTiltak = GetCSValue(node);

            // The result rests on the decoded string, not on whether the node itself was null.
            return sarskilTiltak == null ? false : true;
        }

        /// <summary>
        /// The value is encoded against code list 9136 and appended. The collection is created on
        /// first use.
        /// </summary>
        public void AddNextSarskilteTiltak(string sarskilTiltak)
        {
            // The value is encoded before the parent is resolved.
            KithClasses.CS node = GetCS(MessageCodes.MessageCode.KithCode.code_9136_SarskilteTiltak, sarskilTiltak);

            AdmInstrukser target = GetTarget<AdmInstrukser>();
            if (target.__SarskilteTiltakCollection == null)
            {
                // A CSCollection is created on the first add.
                target.__SarskilteTiltakCollection = new CSCollection();
            }
            // The new value is appended after any earlier special measures.
            target.__SarskilteTiltakCollection.Add(node);
        }
        #endregion
        #endregion

        #region Tiltaksbeskrivelse
        public bool TargetTiltaksbeskrivelse()
        {
            // The parent is resolved through ITiltaksbeskrivelseParent.
            ITiltaksbeskrivelseParent parentNode = GetTarget<ITiltaksbeskrivelseParent>();
            Tiltaksbeskrivelse node = parentNode.Tiltaksbeskrivelse;

            // PushTarget's result is returned unchanged.
            return PushTarget(node);
        }

        /// <summary>
        /// This steps out of any current Tiltaksbeskrivelse and then advances within the collection
        /// parent.
        /// </summary>
        public bool TargetNextTiltaksbeskrivelse()
        {
            // This pops a current Tiltaksbeskrivelse so that repeated calls move on to its next
            // sibling.
            StepOutIfCurrentTargetTypeOf<Tiltaksbeskrivelse>();

            ITiltaksbeskrivelseCollectionParent target = GetTarget<ITiltaksbeskrivelseCollectionParent>();
            IEnumerator iter = target.TiltaksbeskrivelseEnum;

            // The push result of TargetNext is returned unchanged.
            return TargetNext(target.TiltaksbeskrivelseCollection, ref iter);
        }

        public void GetTiltaksbeskrivelse(out string intervensjonTiltaksbeskrivelse, out string KategoriHelsepersonell, out DateTime? evalueringsTidspunkt, out string merknad)
        {
            // The evaluation time is null unless specified. The category is decoded from its CS.
            evalueringsTidspunkt = null;
            // This expects a Tiltaksbeskrivelse as the current target.
            Tiltaksbeskrivelse target = GetTarget<Tiltaksbeskrivelse>();

            merknad = target.__Merknad;
            // The evaluation time is copied only when its Specified marker is on.
            if (target.__EvalueringTidspunktSpecified)
            {
                evalueringsTidspunkt = target.__EvalueringTidspunkt;
            }
            KategoriHelsepersonell = GetCSValue(target.__KategoriHelsepersonell);
            // The intervention text is copied as stored.
            intervensjonTiltaksbeskrivelse = target.__IntervensjonTiltakBeskrivelse;
        }

        /// <summary>
        /// The node is fully built before the parent type is checked. With a single parent it
        /// replaces the child, and with a collection parent it appends.
        /// </summary>
        public void AddTiltaksbeskrivelseTarget(string intervensjonTiltaksbeskrivelse, string kategoriHelsepersonell, DateTime? evalueringsTidspunk, string merknad)
        {
            // The node is built fully before the parent is checked.
            Tiltaksbeskrivelse newNode = new Tiltaksbeskrivelse();
            newNode.__IntervensjonTiltakBeskrivelse = intervensjonTiltaksbeskrivelse;
            // The category uses list 9060, the same list that InnholdVurdering and
            // InnholdMaaldokument use.
            newNode.__KategoriHelsepersonell = GetCS(MessageCodes.MessageCode.KithCode.code_9060_KategoriHelsepersonell, kategoriHelsepersonell);
            // Only a supplied time sets Specified. Otherwise the getter returns null.
            if (evalueringsTidspunk.HasValue)
            {
                newNode.__EvalueringTidspunkt = evalueringsTidspunk.Value;
                newNode.__EvalueringTidspunktSpecified = true;
            }

            newNode.__Merknad = merknad;
            
            // Can target either a TiltaksbeskrivelseParent or TiltaksbeskrivelseCollectionParent
            object target = GetTarget();

            // The single-parent check comes first, so a node that implements both interfaces gets
            // its child replaced rather than appended.
            if (target is ITiltaksbeskrivelseParent)
            {
                ITiltaksbeskrivelseParent parentnode = (ITiltaksbeskrivelseParent)target;
                parentnode.Tiltaksbeskrivelse = newNode;
            }
            else if (target is ITiltaksbeskrivelseCollectionParent)
            {
                ITiltaksbeskrivelseCollectionParent parentNodes = (ITiltaksbeskrivelseCollectionParent)target;
                if (parentNodes.TiltaksbeskrivelseCollection == null)
                {
                    // A typed TiltaksbeskrivelseCollection is created on the first add.
                    parentNodes.TiltaksbeskrivelseCollection = new TiltaksbeskrivelseCollection();
                }
                parentNodes.TiltaksbeskrivelseCollection.Add(newNode);
            }
            else
            {
                // An unsupported target throws before anything is attached or pushed.
                throw new InvalidTargetException(target.GetType(), typeof(ITiltaksbeskrivelseParent), typeof(ITiltaksbeskrivelseCollectionParent));
            }

            // The new node is pushed in either branch, so intervention code, GjennomforingAvTiltak
            // and PlanlagtGjennomforingTiltak calls can follow.
            PushTarget(newNode);
        }


        #region IntervensjonTiltakKode
        /// <summary>
        /// Unlike GetNextSarskilteTiltak, the end of the collection is detected by the node itself
        /// being null.
        /// </summary>
        public bool GetNextIntervensjonTiltakKode(out string intervensjonTiltakKode)
        {
            // This expects a Tiltaksbeskrivelse as the current target, and nothing is pushed.
            Tiltaksbeskrivelse target = GetTarget<Tiltaksbeskrivelse>();
            IEnumerator iter = target.IntervensjonTiltakKodeEnum;

            // The items are bare CV values.
            KithClasses.CV node = MessageHandlerTargetingBase.GetNext<KithClasses.CV>(target.__IntervensjonTiltakKodeCollection, ref iter);

            // The value is decoded before the end check. The return value rests on the node, not
            // on the decoded string.
            intervensjonTiltakKode = GetCVValue(node);

            return node == null ? false : true;
        }

        /// <summary>
        /// The code is stored as a CV against code list 9132 in a CVCollection. The reader above
        /// fetches CV items from the same collection.
        /// </summary>
        public void AddIntervensjonTiltakKode(string intervensjonTiltakKode)
        {
            // The code is encoded against list 9132 before the parent is resolved.
            KithClasses.CV node = GetCV(MessageCodes.MessageCode.KithCode.code_9132_OppgaverVedLegemiddeladministrering, intervensjonTiltakKode);

            // This expects a Tiltaksbeskrivelse as the current target.
            Tiltaksbeskrivelse target = GetTarget<Tiltaksbeskrivelse>();
            if (target.__IntervensjonTiltakKodeCollection == null)
            {
                target.__IntervensjonTiltakKodeCollection = new CVCollection();
            }
            // A CVCollection is created on the first add, and codes are appended in call order.
            target.__IntervensjonTiltakKodeCollection.Add(node);
        }
        #endregion

        #region Gjennomføring av tiltak 
        /// <summary>
        /// Gets the next GjennomfoeringAvTiltak
        /// </summary>
        public bool GetNextGjennomforingAvTiltak(out DateTime? utforingsTidspunkt, out bool? tiltakKanTermineres, out string merknad)
        {
            // All three outputs start as null, so an exhausted iteration leaves nothing set.
            tiltakKanTermineres = null;
            utforingsTidspunkt = null;
            merknad = null;
            // This expects a Tiltaksbeskrivelse as the current target.
            Tiltaksbeskrivelse tiltaksbeskrivelse = GetTarget<Tiltaksbeskrivelse>();
            IEnumerator iter = tiltaksbeskrivelse.GjennomforingAvTiltakEnum;
            // The local named target is the item fetched by GetNext, not the cursor's node.
            GjennomforingAvTiltak target = MessageHandlerTargetingBase.GetNext<GjennomforingAvTiltak>(tiltaksbeskrivelse.__GjennomforingAvTiltakCollection, ref iter);

            if (target != null)
            {
                if (target.__UtfortTidspunktSpecified)
                {
                    utforingsTidspunkt = target.__UtfortTidspunkt;
                }

                // The termination flag is returned only when it was written as specified.
                if (target.__TiltakKanTermineresSpecified)
                {
                    tiltakKanTermineres = target.__TiltakKanTermineres;
                }
                merknad = target.__Merknad;
            }

            // The result depends only on whether GetNext returned an item.
            return target == null ? false : true;
        }

        /// <summary>
        /// Each nullable input only sets its Specified marker when it has a value. The item is
        /// appended without pushing.
        /// </summary>
        public void AddGjennomforingAvTiltak(DateTime? utfortTidspunkt, bool? tiltakKanTermineres, string merknad)
        {
            // The node is built before the parent is resolved.
            GjennomforingAvTiltak newNode = new GjennomforingAvTiltak();
            if (utfortTidspunkt.HasValue)
            {
                newNode.__UtfortTidspunkt = utfortTidspunkt.Value;
                newNode.__UtfortTidspunktSpecified = true;
            }
            if (tiltakKanTermineres.HasValue)
            {
                newNode.__TiltakKanTermineres = tiltakKanTermineres.Value;
                newNode.__TiltakKanTermineresSpecified = true;
            }
            newNode.__Merknad = merknad;

            // This expects a Tiltaksbeskrivelse as the current target.
            Tiltaksbeskrivelse target = GetTarget<Tiltaksbeskrivelse>();
            if (target.__GjennomforingAvTiltakCollection == null)
            {
                target.__GjennomforingAvTiltakCollection = new GjennomforingAvTiltakCollection();
            }
            // A typed collection is created on the first add, and items are appended.
            target.__GjennomforingAvTiltakCollection.Add(newNode);
        }
        #endregion

        public bool TargetPlanlagtGjennomforingTiltak()
        {
            // This expects a Tiltaksbeskrivelse as the current target.
            Tiltaksbeskrivelse target = GetTarget<Tiltaksbeskrivelse>();
            // The single planned-execution child is pushed, and PushTarget's result is returned.
            return PushTarget(target.__PlanlagtGjennomforingTiltak);
        }

        /// <summary>
        /// Gets the PlanlagtGjennomfoeringTiltak
        /// </summary>
        /// <param name="planlagtStart">Can be null</param>
        /// <param name="planlagtSlutt">Can be null</param>
        /// <param name="gjentakelsesIntervall">Kan never be null if gjentakelsesIntervallEnhet is not null</param>
        /// <param name="gjentakelsesIntervallEnhet">Kan never be null if gjentakelsesIntervall is not null</param>
        /// <param name="etterBehov">Can be null</param>
        /// <returns>true if PlanlagGjennomforingTiltak is found else false</returns>
        public bool GetPlanlagtGjennomforingTiltak(out DateTime? planlagtStart, out DateTime? planlagtSlutt, out string gjentakelsesIntervall, out string gjentakelsesIntervallEnhet, out bool? etterBehov)
        {
            planlagtSlutt = null;
            planlagtStart = null;
            // This always returns true. The cursor must already be on a
            // PlanlagtGjennomforingTiltak, so absence is not reported here.
            PlanlagtGjennomforingTiltak target = GetTarget<PlanlagtGjennomforingTiltak>();

            // __EtterBehov is assigned without checking __EtterBehovSpecified, so an unspecified
            // flag comes back as false.
            etterBehov = target.__EtterBehov;
            // GetPQValue returns the magnitude and places the unit in the out parameter.
            gjentakelsesIntervall = GetPQValue(target.__GjentagelseIntervall, out gjentakelsesIntervallEnhet);
            // The planned end and start dates are returned only when their Specified markers are
            // set.
            if (target.__PlanlagtSluttSpecified)
            {
                planlagtSlutt = target.__PlanlagtSlutt;
            }
            if (target.__PlanlagtStartSpecified)
            {
                planlagtStart = target.__PlanlagtStart;
            }

            // The constant true makes this return value carry no information.
            return true;
        }

        /// <param name="planlagtStart">Can be null</param>
        /// <param name="planlagtSlutt">Can be null</param>
        /// <param name="gjentakelsesIntervall">Can be null, but if this is not null then gjentakelsesIntervallEnhet cannot be null</param>
        /// <param name="gjentakelsesIntervallEnhet">Can be null, but if this is not null then gjentakelsesIntervall cannot be null</param>
        /// <param name="etterBehov">Can be null</param>
        public void AddPlanlagtGjennomforingTiltakTarget(DateTime? planlagtStart, DateTime? planlagtSlutt, string gjentakelsesIntervall, string gjentakelsesIntervallEnhet, bool? etterBehov)
        {
            // The node is built before the parent is resolved.
            PlanlagtGjennomforingTiltak newNode = new PlanlagtGjennomforingTiltak();
            // Each date is marked as present only when it is supplied.
            if (planlagtStart.HasValue)
            {
                newNode.__PlanlagtStart = planlagtStart.Value;
                newNode.__PlanlagtStartSpecified = true;
            }
            if (planlagtSlutt.HasValue)
            {
                newNode.__PlanlagtSlutt = planlagtSlutt.Value;
                newNode.__PlanlagtSluttSpecified = true;
            }
            // The interval is written only when both the amount and the unit are given. If only
            // one is supplied, the whole element is dropped silently.
            if ((gjentakelsesIntervall != null) && (gjentakelsesIntervallEnhet != null))
            {
                // The unit is encoded against code list 9081.
                newNode.__GjentagelseIntervall = GetPQ(gjentakelsesIntervall, MessageCodes.MessageCode.KithCode.code_9081_Tidsenhet, gjentakelsesIntervallEnhet);
            }
            // The as-needed flag follows the same nullable pattern as the dates.
            if (etterBehov.HasValue)
            {
                newNode.__EtterBehov = etterBehov.Value;
                newNode.__EtterBehovSpecified = true;
            }

            // This expects a Tiltaksbeskrivelse as the current target. Any earlier plan is
            // replaced.
            Tiltaksbeskrivelse target = GetTarget<Tiltaksbeskrivelse>();
            target.__PlanlagtGjennomforingTiltak = newNode;
            // The new node is pushed so that AddNextFasteUkedager and GetNextFasteUkedager can
            // follow.
            PushTarget(newNode);
        }

        #region FasteUkedager
        /// <summary>
        /// Gets the next FasteUkedager
        /// </summary>
        /// <returns>true if FasteUkedager is found else false</returns>
        public bool GetNextFasteUkedager(out string ukedag)
        {
            // This starts as null, so the end of the collection returns null with false.
            ukedag = null;
            // This expects PlanlagtGjennomforingTiltak as the current target, and nothing is
            // pushed.
            PlanlagtGjennomforingTiltak target = GetTarget<PlanlagtGjennomforingTiltak>();

            IEnumerator iter = target.FasteUkedagerEnum;
            // The items are CS values. The collection property has no double-underscore prefix.
            KithClasses.CS node = MessageHandlerTargetingBase.GetNext<KithClasses.CS>(target.FasteUkedagerCollection, ref iter);

            if(node == null)
            {
                return false;
            }

            // Only the value of the weekday code is returned.
            ukedag =  GetCSValue(node);
            return true;
        }

        /// <summary>
        /// The weekday is encoded against code list 9082 and appended. This does not push.
        /// </summary>
        public void AddNextFasteUkedager(string ukedag)
        {
            // This expects PlanlagtGjennomforingTiltak as the current target, as left by
            // AddPlanlagtGjennomforingTiltakTarget.
            PlanlagtGjennomforingTiltak target = GetTarget<PlanlagtGjennomforingTiltak>();

            KithClasses.CS node = GetCS(MessageCodes.MessageCode.KithCode.code_9082_Ukedag, ukedag);
            if (target.FasteUkedagerCollection == null)
            {
                // A CSCollection is created on the first weekday.
                target.FasteUkedagerCollection = new CSCollection();
            }
            // Weekdays are appended in call order.
            target.FasteUkedagerCollection.Add(node);
        }

        #endregion
        #endregion

        /// <summary>
        /// The collection is created on first use. The new InfoVurderinger is appended and pushed.
        /// </summary>
        public void AddInfoVurderingerTarget()
        {
            // Any parent that implements the collection interface can take assessments.
            IInfoVurderingerCollectionParent parentNode = GetTarget<IInfoVurderingerCollectionParent>();

            InfoVurderinger node = new InfoVurderinger();
            if (parentNode.InfoVurderingerCollection == null)
            {
                // A typed collection is created on the first add.
                parentNode.InfoVurderingerCollection = new InfoVurderingerCollection();
            }
            // The new assessment is appended to the end of the parent's list.
            parentNode.InfoVurderingerCollection.Add(node);

            // The new node is pushed so that AddInnholdVurderingTarget can follow.
            PushTarget(node);
        }

        public bool TargetNextInfoVurderinger()
        {
            // This pops a current InfoVurderinger so that repeated calls reach the next one.
            StepOutIfCurrentTargetTypeOf<InfoVurderinger>();

            IInfoVurderingerCollectionParent target = GetTarget<IInfoVurderingerCollectionParent>();
            IEnumerator iter = target.InfoVurderingerEnum;

            // The push result of TargetNext is returned unchanged.
            return TargetNext(target.InfoVurderingerCollection, ref iter);
        }

        /// <summary>
        /// The current target must be InfoVurderinger. Its InnholdVurdering is pushed even if it is
        /// null.
        /// </summary>
        public void TargetInnholdVurdering()
        {
            // This expects InfoVurderinger as the current target.
            InfoVurderinger target = GetTarget<InfoVurderinger>();

            // The push result is not returned, so callers cannot tell whether InnholdVurdering
            // existed.
            PushTarget(target.__InnholdVurdering);
        }

        public void GetInnholdVurdering(out string vurderingGjelder, out DateTime? fraDato, out DateTime? tilDato, out string kategoriHelsepersonell)
        {
            // Both dates start as null and are set only when specified.
            tilDato = null;
            fraDato = null;
            // This expects InnholdVurdering as the current target.
            InnholdVurdering target = GetTarget<InnholdVurdering>();

            // The text of what the assessment concerns is copied as stored.
            vurderingGjelder = target.__VurderingenGjelder;
            if (target.__FraDatoSpecified)
            {
                fraDato = target.__FraDato;
            }
            if (target.__TilDatoSpecified)
            {
                tilDato = target.__TilDato;
            }

            // Only the value of the category is returned. List 9060 is fixed on write.
            kategoriHelsepersonell = GetCSValue(target.__KategoriHelsepersonell);
        }

        /// <summary>
        /// This replaces the single InnholdVurdering and pushes it. Dates are only marked as
        /// present when supplied.
        /// </summary>
        public void AddInnholdVurderingTarget(string vurderingGjelder, DateTime? fraDato, DateTime? tilDato, string kategoriHelsepersonell)
        {
            // This expects InfoVurderinger as the current target.
            InfoVurderinger target = GetTarget<InfoVurderinger>();
            InnholdVurdering node = new InnholdVurdering();
            node.__VurderingenGjelder = vurderingGjelder;
            if (fraDato.HasValue)
            {
                node.__FraDato = fraDato.Value;
                node.__FraDatoSpecified = true;
            }
            if (tilDato.HasValue)
            {
                node.__TilDato = tilDato.Value;
                node.__TilDatoSpecified = true;
            }
            // The category uses list 9060.
            node.__KategoriHelsepersonell = GetCS(MessageCodes.MessageCode.KithCode.code_9060_KategoriHelsepersonell, kategoriHelsepersonell);

            // Assignment replaces any earlier content, including its Enkeltvurdering items.
            target.__InnholdVurdering = node;
            // The new node is pushed so that the Enkeltvurdering calls can follow directly.
            PushTarget(node);
        }

        #region Stikkord
        /// <summary>
        /// A null entry in the collection is indistinguishable from the end of the iteration.
        /// </summary>
        public bool GetNextStikkord(out string stikkord)
        {
            // The parent is resolved through IStikkordCollectionParent, and nothing is pushed.
            IStikkordCollectionParent target = GetTarget<IStikkordCollectionParent>();
            IEnumerator iter = target.StikkordEnum;
            // The items are plain strings, so GetNext<string> returns the keyword itself.
            stikkord = MessageHandlerTargetingBase.GetNext<string>(target.StikkordCollection, ref iter);

            // The result rests on the returned string.
            return stikkord == null ? false : true;
        }
        public void AddStikkord(string stikkord)
        {
            // This uses the same parent interface as the iterator.
            IStikkordCollectionParent target = GetTarget<IStikkordCollectionParent>();
            if (target.StikkordCollection == null)
            {
                target.StikkordCollection = new StikkordCollection();
            }
            // Keywords are appended as given, with no code list.
            target.StikkordCollection.Add(stikkord);
        }
        #endregion

        #region Enkeltvurdering
        /// <summary>
        /// This is a non-pushing iterator over the current InnholdVurdering. Both coded fields
        /// return their value and code system separately.
        /// </summary>
        public bool GetNextEnkeltvurdering(out string funksjonsomrade, out string funksjonsomradeKodeverk, out string kodetVurdering, out string kodetVurderingKodeverk, out string vurderingTekst)
        {

            // All outputs are reset first, so the end of the collection returns null values.
            funksjonsomrade = null;
            funksjonsomradeKodeverk = null;
            kodetVurdering = null;
            kodetVurderingKodeverk = null;
            vurderingTekst = null;
            
            // This expects InnholdVurdering as the current target, and nothing is pushed.
            InnholdVurdering target = GetTarget<InnholdVurdering>();
            IEnumerator iter = target.EnkeltvurderingEnum;
            // The enumerator comes from the content node's enum property.
            Enkeltvurdering node = MessageHandlerTargetingBase.GetNext<Enkeltvurdering>(target.__EnkeltvurderingCollection, ref iter);
            // Both coded fields are split into a value and a code system only when an item exists.
            if (node != null)
            {
                funksjonsomrade = GetCVValue(node.__Funksjonsområde);
                funksjonsomradeKodeverk = GetCVKodeverk(node.__Funksjonsområde);
                kodetVurdering = GetCVValue(node.__KodetVurdering);
                kodetVurderingKodeverk = GetCVKodeverk(node.__KodetVurdering);
                vurderingTekst = node.__VurderingTekst;
            }

            // The result depends only on whether an item was found.
            return node == null ? false : true;
        }
        /// <summary>
        /// Both coded fields take the caller's code system. Neither uses a fixed list.
        /// </summary>
        public void AddEnkeltvurdering(string funksjonsomrade, string funksjonsomradeKodeverk, string kodetVurdering, string kodetVurderingKodeverk, string vurderingTekst)
        {
            Enkeltvurdering enkeltvurdering = new Enkeltvurdering();

            // The code system comes first and the value second, as in every GetCV call here.
            enkeltvurdering.__Funksjonsområde = GetCV(funksjonsomradeKodeverk, funksjonsomrade);
            enkeltvurdering.__KodetVurdering = GetCV(kodetVurderingKodeverk, kodetVurdering);
            enkeltvurdering.__VurderingTekst = vurderingTekst;

            // This expects InnholdVurdering as the current target.
            InnholdVurdering target = GetTarget<InnholdVurdering>();
            if (target.__EnkeltvurderingCollection == null)
            {
                target.__EnkeltvurderingCollection = new EnkeltvurderingCollection();
            }
            // A typed collection is created on the first add, and items are appended without a
            // push.
            target.__EnkeltvurderingCollection.Add(enkeltvurdering);
        }
        #endregion

        #region IverksatteTiltak
        /// <summary>
        /// This steps out of any current IverksatteTiltak before fetching the next one from
        /// Sykepleierdokumentasjon.
        /// </summary>
        public bool TargetNextIverksatteTiltak()
        {
            // This pops a current IverksatteTiltak so that repeated calls move forward.
            StepOutIfCurrentTargetTypeOf<IverksatteTiltak>();

            // This expects Sykepleierdokumentasjon as the current target after stepping out.
            Sykepleierdokumentasjon target = GetTarget<Sykepleierdokumentasjon>();
            IEnumerator iter = target.IverksatteTiltakEnum;

            // Unlike the TargetNext helpers, this fetches the item with GetNext and pushes it
            // here. At the end, PushTarget receives null and its result is returned.
            IverksatteTiltak node = MessageHandlerTargetingBase.GetNext<IverksatteTiltak>(target.__IverksatteTiltakCollection, ref iter);

            return PushTarget(node);
        }

        public void AddIverksatteTiltakTarget()
        {
            // This expects Sykepleierdokumentasjon as the current target.
            Sykepleierdokumentasjon target = GetTarget<Sykepleierdokumentasjon>();
            if (target.__IverksatteTiltakCollection == null)
            {
                target.__IverksatteTiltakCollection = new IverksatteTiltakCollection();
            }

            // The new measure is empty when it is appended.
            IverksatteTiltak newNode = new IverksatteTiltak();
            target.__IverksatteTiltakCollection.Add(newNode);

            // The new node is pushed so that its content can be added next.
            PushTarget(newNode);
        }
        #endregion

        #region Opplysninger fra andre faggrupper
        /// <summary>
        /// The current target decides between single assignment and appending to a collection. Any
        /// other target throws.
        /// </summary>
        public void AddOpplysningerAndreFaggrupperTarget()
        {
            // The node is created before the target is inspected.
            OpplysningerAndreFaggrupper newNode = new OpplysningerAndreFaggrupper();

            // The untyped target lets the checks below choose between assignment and appending.
            object target = GetTarget();
            // The single-parent check comes first, so a node that implements both interfaces is
            // replaced rather than appended.
            if (target is IOpplysningerAndreFaggrupperParent)
            {
                IOpplysningerAndreFaggrupperParent parentNode = (IOpplysningerAndreFaggrupperParent)target;
                parentNode.OpplysningerAndreFaggrupper = newNode;
            }
            else if (target is IOpplysningerAndreFaggrupperCollectionParent)
            {
                IOpplysningerAndreFaggrupperCollectionParent parentNode = (IOpplysningerAndreFaggrupperCollectionParent)target;

                if (parentNode.OpplysningerAndreFaggrupperCollection == null)
                {
                    // A typed collection is created on the first add.
                    parentNode.OpplysningerAndreFaggrupperCollection = new OpplysningerAndreFaggrupperCollection();
                }
                parentNode.OpplysningerAndreFaggrupperCollection.Add(newNode);
            }
            else
            {
                // An unsupported target throws before anything is attached or pushed.
                throw new InvalidTargetException(target.GetType(), typeof(IOpplysningerAndreFaggrupperParent), typeof(IOpplysningerAndreFaggrupperCollectionParent));
            }

            // The new node is pushed in either branch.
            PushTarget(newNode);
        }
        #endregion

        #region AnbefaltVidereTiltak
        public bool TargetNextAnbefaltVidereTiltak()
        {
            // This pops a current AnbefaltVidereTiltak so that repeated calls advance.
            StepOutIfCurrentTargetTypeOf<AnbefaltVidereTiltak>();

            IAnbefaltVidereTiltakCollectionParent target = GetTarget<IAnbefaltVidereTiltakCollectionParent>();
            IEnumerator iter = target.AnbefaltVidereTiltakEnum;

            // The push result of TargetNext is returned unchanged.
            return TargetNext(target.AnbefaltVidereTiltakCollection, ref iter);
        }
        #endregion

        #region Info maal forventet resultat
        public void AddInfoMaalForventetResTarget()
        {
            // This expects Sykepleierdokumentasjon as the current target.
            Sykepleierdokumentasjon target = GetTarget<Sykepleierdokumentasjon>();

            if (target.__InfoMaalForventetResCollection == null)
            {
                // A typed collection is created on the first add.
                target.__InfoMaalForventetResCollection = new InfoMaalForventetResCollection();
            }

            // The new goal container starts empty. AddInnholdMaaldokumentTarget fills it.
            InfoMaalForventetRes newNode = new InfoMaalForventetRes();
            target.__InfoMaalForventetResCollection.Add(newNode);

            // The new node is pushed so that AddInnholdMaaldokumentTarget finds
            // InfoMaalForventetRes current.
            PushTarget(newNode);
        }

        public bool TargetNextInfoMaalForventetRes()
        {
            // This pops a current InfoMaalForventetRes so that repeated calls advance.
            StepOutIfCurrentTargetTypeOf<InfoMaalForventetRes>();

            Sykepleierdokumentasjon target = GetTarget<Sykepleierdokumentasjon>();
            IEnumerator iter = target.InfoMaalForventetResEnum;

            // The push result of TargetNext is returned unchanged.
            return TargetNext(target.InfoMaalForventetResCollection, ref iter);
        }

        /// <summary>
        /// All three dates are copied without checking their Specified markers. A missing
        /// InnholdMaaldokument causes a null dereference.
        /// </summary>
        public void GetInnholdMaaldokument(out string maalForventetResultat,
            out string forventetGradMaaloppnaaelse,
            out string beskrivelse,
            out string kategoriHelsepersonell,
            out DateTime? forventesOppnaadd,
            out DateTime? fraDato,
            out DateTime? tilDato)
        {
            // This expects InfoMaalForventetRes as the current target.
            InfoMaalForventetRes target = GetTarget<InfoMaalForventetRes>();
            InnholdMaaldokument innholdMaaldokument = target.__InnholdMaaldokument;

            tilDato = innholdMaaldokument.__TilDato;

            fraDato = innholdMaaldokument.__FraDato;

            forventesOppnaadd = innholdMaaldokument.__ForventesOppnaadd;

            // Only the value of the category is returned.
            kategoriHelsepersonell = GetCSValue(innholdMaaldokument.__KategoriHelsepersonell);

            beskrivelse = innholdMaaldokument.__Beskrivelse;

            // Both coded goal fields return only their values. The code systems supplied on write
            // are not returned.
            forventetGradMaaloppnaaelse = GetCVValue(innholdMaaldokument.__ForventetGradMaaloppnaaelse);

            maalForventetResultat = GetCVValue(innholdMaaldokument.__MaalForventetResultat);
        }

        /// <summary>
        /// The mandatory fields are always written. The optional dates only get a Specified marker
        /// when they have a value.
        /// </summary>
        public void AddInnholdMaaldokumentTarget(string maalForventetResultat,
            string maalForventetResultatKodeverk,
            string forventetGradMaaloppnaaelse,
            string forventetGradMaaloppnaaelseKodeverk,
            string beskrivelse,
            string kategoriHelsepersonell,
            DateTime? forventesOppnaadd,
            DateTime? fraDato,
            DateTime? tilDato)
        {
            // The node is built before the parent is resolved.
            InnholdMaaldokument newImdok = new InnholdMaaldokument();

            #region Mandatory
            // Each coded goal field takes the caller's code system and value, in that order.
            newImdok.__MaalForventetResultat = GetCV(maalForventetResultatKodeverk, maalForventetResultat);
            newImdok.__ForventetGradMaaloppnaaelse = GetCV(forventetGradMaaloppnaaelseKodeverk, forventetGradMaaloppnaaelse);
            newImdok.__Beskrivelse = beskrivelse;
            // The category uses list 9060.
            newImdok.__KategoriHelsepersonell = GetCS(MessageCodes.MessageCode.KithCode.code_9060_KategoriHelsepersonell, kategoriHelsepersonell);
            #endregion
            #region Not mandatory
            // Each optional date gets Specified only when it has a value.
            if (forventesOppnaadd.HasValue)
            {
                newImdok.__ForventesOppnaadd = forventesOppnaadd.Value;
                newImdok.__ForventesOppnaaddSpecified = true;
            }
            if (fraDato.HasValue)
            {
                // Only fraDato is normalised through GetDateTime. tilDato and forventesOppnaadd
                // are stored as given.
                newImdok.__FraDato = MessageHandlerTargetingBase.GetDateTime(fraDato.Value); ;
                // The Specified marker follows the normalised value.
                newImdok.__FraDatoSpecified = true;
            }
            // tilDato is stored as given.
            if (tilDato.HasValue)
            {
                newImdok.__TilDato = tilDato.Value;
                newImdok.__TilDatoSpecified = true;
            }
            #endregion

            // This expects InfoMaalForventetRes as the current target.
            InfoMaalForventetRes target = GetTarget<InfoMaalForventetRes>();
            // Assignment replaces any earlier goal document.
            target.__InnholdMaaldokument = newImdok;

            // The new node is pushed, so the cursor ends on the goal document.
            PushTarget(newImdok);
        }
        #endregion

        #region Ansvarlig
        #region Ansvarlig
        public bool TargetAnsvarlig()
        {
            // The parent is resolved through IAnsvarligParent.
            IAnsvarligParent parentNode = GetTarget<IAnsvarligParent>();
            Ansvarlig node = parentNode.Ansvarlig;

            // PushTarget's result is returned unchanged.
            return PushTarget(node);
        }

        public bool TargetNextAnsvarlig()
        {
            // This pops a current Ansvarlig so that repeated calls advance.
            StepOutIfCurrentTargetTypeOf<Ansvarlig>();

            IAnsvarligCollectionParent target = GetTarget<IAnsvarligCollectionParent>();
            IEnumerator iter = target.AnsvarligEnum;

            // The push result of TargetNext is returned unchanged.
            return TargetNext(target.AnsvarligCollection, ref iter);
        }

        #endregion

        #region KartleggingFunksjonsnivaa
        public bool TargetInfoKartleggingFunksjonsniva()
        {
            // The parent is resolved through IInfoKartleggingFunksjonsnivaParent.
            IInfoKartleggingFunksjonsnivaParent parentNode = GetTarget<IInfoKartleggingFunksjonsnivaParent>();
            InfoKartleggingFunksjonsniva node = parentNode.InfoKartleggingFunksjonsniva;

            // PushTarget's result is returned unchanged.
            return PushTarget(node);
        }

        public void AddInfoKartleggingFunksjonsnivaTarget()
        {
            // This uses the same parent interface as the Target method above.
            IInfoKartleggingFunksjonsnivaParent parentNode = GetTarget<IInfoKartleggingFunksjonsnivaParent>();

            // Assignment replaces any earlier assessment node and everything under it.
            parentNode.InfoKartleggingFunksjonsniva = new InfoKartleggingFunksjonsniva();
            
            // This pushes the property value that was just set, so the new node is current.
            PushTarget(parentNode.InfoKartleggingFunksjonsniva);
        }

        /// <summary>
        /// pleietyngde is null unless specified. The decimal is converted back to a string.
        /// </summary>
        public void GetSamletVurderingFunksjonsniva(out string pleietyngde, out string vurderingPleietyngde, out string merkad)
        {
            // This starts as null and is set only when the value is specified.
            pleietyngde = null;
            // This expects InfoKartleggingFunksjonsniva as the current target.
            InfoKartleggingFunksjonsniva target = GetTarget<InfoKartleggingFunksjonsniva>();

            // The summary node must exist on the current target.
            SamletVurderingFunksjonsniva samletVurderingFunksjonsniva = target.__SamletVurderingFunksjonsniva;

            merkad = samletVurderingFunksjonsniva.__Merknad;

            // The text assessment is copied as stored.
            vurderingPleietyngde = samletVurderingFunksjonsniva.__VurderingPleietyngde;

            if(samletVurderingFunksjonsniva.__PleietyngdeSpecified)
            {
                // GetDecimal turns the stored number back into text.
                pleietyngde = MessageHandlerTargetingBase.GetDecimal(samletVurderingFunksjonsniva.__Pleietyngde);
            }
        }

        /// <summary>
        /// pleietyngde is always parsed and always marked as specified.
        /// </summary>
        public void AddSamletVurderingFunksjonsniva(string pleietyngde, string vurderingPleietyngde, string merknad)
        {
            // The local named target holds the new child. The parent is resolved below as
            // parentNode.
            SamletVurderingFunksjonsniva target = new SamletVurderingFunksjonsniva();

            // GetDecimal parses the string. How it handles null or non-numeric text is decided
            // inside GetDecimal.
            target.__Pleietyngde = MessageHandlerTargetingBase.GetDecimal(pleietyngde);
            target.__PleietyngdeSpecified = true;

            target.__VurderingPleietyngde = vurderingPleietyngde;

            target.__Merknad = merknad;

            // This expects InfoKartleggingFunksjonsniva as the current target.
            InfoKartleggingFunksjonsniva parentNode = GetTarget<InfoKartleggingFunksjonsniva>();
            // Assignment replaces any earlier summary. The cursor does not move.
            parentNode.__SamletVurderingFunksjonsniva = target;
        }

        /// <summary>
        /// This is a non-pushing iterator. The variable is decoded from its CV value only, and the
        /// code system is not returned.
        /// </summary>
        public bool GetNextKartlagtFunksjon(out string funksjonsvariabel, out string vurdering, out string merknad)
        {
            // This expects InfoKartleggingFunksjonsniva as the current target, and nothing is
            // pushed.
            InfoKartleggingFunksjonsniva parentNode = GetTarget<InfoKartleggingFunksjonsniva>();
            IEnumerator iter = parentNode.KartlagtFunksjonEnum;
            // The item is fetched before the outputs are reset. The reset affects only the out
            // values.
            KartlagtFunksjon node = MessageHandlerTargetingBase.GetNext<KartlagtFunksjon>(parentNode.__KartlagtFunksjonCollection, ref iter);

            merknad = null;
            vurdering = null;
            funksjonsvariabel = null;

            if (node != null)
            {
                merknad = node.__Merknad;
                vurdering = node.__Vurdering;
                // Only the value of the function variable is returned.
                funksjonsvariabel = GetCVValue(node.__Funksjonsvariabel);
            }


            // The result depends only on whether an item was found.
            return node == null ? false : true;
        }

        /// <summary>
        /// funksjonsvariabel is encoded against code list 9111. The collection is created on first
        /// use.
        /// </summary>
        public void AddKartlagtFunksjon(string funksjonsvariabel, string vurdering, string merknad)
        {
            // The node is built before the parent is resolved.
            KartlagtFunksjon node = new KartlagtFunksjon();
            node.__Vurdering = vurdering;
            node.__Merknad = merknad;
            // The function variable is encoded against list 9111.
            node.__Funksjonsvariabel = GetCV(MessageCodes.MessageCode.KithCode.code_9111_iPLOSFunksjonsvariabel, funksjonsvariabel);

            // This expects InfoKartleggingFunksjonsniva as the current target.
            InfoKartleggingFunksjonsniva parentNode = GetTarget<InfoKartleggingFunksjonsniva>();
            if (parentNode.__KartlagtFunksjonCollection == null)
            {
                parentNode.__KartlagtFunksjonCollection = new KartlagtFunksjonCollection();
            }
            // A typed collection is created on the first add, and items are appended without a
            // push.
            parentNode.__KartlagtFunksjonCollection.Add(node);
        }
        #endregion

        /// <summary>
        /// Gets the Ansvarlig element. The current target must be a IAnsvarligParent
        /// </summary>
        public void GetAnsvarlig(out string typeHendelse, out DateTime? tidspunktForHendelse, out bool ekstern, out string merknad)
        {
            // The time starts as null and the external flag as false. Both are filled only when
            // specified.
            tidspunktForHendelse = null;
            ekstern = false;
            // This reads the parent's single Ansvarlig, so the cursor stays on the parent.
            IAnsvarligParent target = GetTarget<IAnsvarligParent>();
            // The Ansvarlig must exist on the parent.
            Ansvarlig node = target.Ansvarlig;

            if (node.__TidspunktForHendelseSpecified)
            {
                tidspunktForHendelse = node.__TidspunktForHendelse;
            }
            // Only the value of the event type is returned.
            typeHendelse = GetCVValue(node.__TypeHendelse);
            merknad = node.__Merknad;
            // The external flag keeps false unless its Specified marker is on.
            if (node.__EksternSpecified)
            {
                ekstern = node.__Ekstern;
            }
        }

        /// <summary>
        /// Gets the next Ansvarlig element. The current target must be a IAnsvarligCollectionParent
        /// </summary>
        public bool GetNextAnsvarlig(out string typeHendelse, out DateTime? tidspunktForHendelse, out bool ekstern, out string merknad)
        {
            // These defaults also serve the end-of-collection return below.
            tidspunktForHendelse = null;
            ekstern = false;
            // This expects a collection parent, and nothing is pushed.
            IAnsvarligCollectionParent target = GetTarget<IAnsvarligCollectionParent>();
            IEnumerator iter = target.AnsvarligEnum;
            // The enumerator comes from the parent's AnsvarligEnum property.
            Ansvarlig node = MessageHandlerTargetingBase.GetNext<Ansvarlig>(target.AnsvarligCollection, ref iter);
            if (node == null)
            {
                // typeHendelse and merknad are set here because every out parameter must be
                // assigned on this path too.
                typeHendelse = null;
                merknad = null;
                return false;
            }

            // The time is copied only when specified, as in GetAnsvarlig.
            if (node.__TidspunktForHendelseSpecified)
            {
                tidspunktForHendelse = node.__TidspunktForHendelse;
            }
            typeHendelse = GetCVValue(node.__TypeHendelse);
            merknad = node.__Merknad;
            if (node.__EksternSpecified)
            {
                ekstern = node.__Ekstern;
            }
            // Reaching this line means an item was read.
            return true;
        }

        /// <summary>
        /// Adds an Ansvarlig element. The current target must be a IAnsvarligParent or IAnsvarligCollectionParent
        /// </summary>
        /// <param name="tidspunktForHendelse">May be null</param>
        public void AddAnsvarligTarget(string typeHendelse, DateTime? tidspunktForHendelse, bool ekstern, string merknad)
        {
            Ansvarlig newNode = new Ansvarlig();
            // The event type uses list 9131, the same list AddTidsfestetHendelse uses when its
            // code system string is 9131.
            newNode.__TypeHendelse = GetCV(MessageCodes.MessageCode.KithCode.code_9131_TypeHendelse, typeHendelse);
            if (tidspunktForHendelse.HasValue)
            {
                // The time goes through GetDateTime before it is stored.
                newNode.__TidspunktForHendelse = MessageHandlerTargetingBase.GetDateTime(tidspunktForHendelse.Value);
                newNode.__TidspunktForHendelseSpecified = true;
            }
            // ekstern is not nullable, so it is always written with Specified set to true.
            newNode.__Ekstern = ekstern;
            newNode.__EksternSpecified = true;
            newNode.__Merknad = merknad;

            // The untyped target lets one method serve both parent shapes.
            object target = GetTarget();

            // The single-parent check comes first, so a node that implements both interfaces is
            // replaced rather than appended.
            if (target is IAnsvarligParent)
            {
                IAnsvarligParent parentNode = (IAnsvarligParent)target;
                parentNode.Ansvarlig = newNode;
            }
            else if (target is IAnsvarligCollectionParent)
            {
                IAnsvarligCollectionParent parentNodes = (IAnsvarligCollectionParent)target;
                if (parentNodes.AnsvarligCollection == null)
                {
                    parentNodes.AnsvarligCollection = new AnsvarligCollection();
                }
                parentNodes.AnsvarligCollection.Add(newNode);
            }
            else
            {
                // An unsupported target throws before anything is attached or pushed.
                throw new InvalidTargetException(target.GetType(), typeof(IAnsvarligParent), typeof(IAnsvarligCollectionParent));
            }
            // The new node is pushed in either branch, so the cursor ends on it.
            PushTarget(newNode);
        }
        #endregion

        public bool TargetInfoInformasjonGitt()
        {
            // The single-parent property is named InformasjonGitt, but it holds an
            // InfoInformasjonGitt.
            IInfoInformasjonGittParent target = GetTarget<IInfoInformasjonGittParent>();

            // PushTarget's result is returned unchanged.
            return PushTarget(target.InformasjonGitt);
        }

        /// <summary>
        /// For a single parent, the node goes into the InformasjonGitt property. For a collection
        /// parent, it is appended.
        /// </summary>
        public void AddInfoInformasjonGittTarget()
        {
            // The node is created before the target is inspected.
            InfoInformasjonGitt node = new InfoInformasjonGitt();

            object target = GetTarget();
            // The single-parent check comes first, so a node that implements both interfaces is
            // replaced rather than appended.
            if (target is IInfoInformasjonGittParent)
            {
                IInfoInformasjonGittParent parentNode = (IInfoInformasjonGittParent)target;
                parentNode.InformasjonGitt = node;
            }
            else if (target is IInfoInformasjonGittCollectionParent)
            {
                IInfoInformasjonGittCollectionParent parentNode = (IInfoInformasjonGittCollectionParent)target;

                if (parentNode.InfoInformasjonGittCollection == null)
                {
                    // The collection parent gets an ArrayList on the first add.
                    parentNode.InfoInformasjonGittCollection = new ArrayList();
                }
                parentNode.InfoInformasjonGittCollection.Add(node);
            }
            else
            {
                // An unsupported target throws before anything is attached or pushed.
                throw new InvalidTargetException(target.GetType(), typeof(IInfoInformasjonGittParent), typeof(IInfoInformasjonGittCollectionParent));
            }

            // The new container is pushed so that AddInformasjonGittTarget finds
            // InfoInformasjonGitt current.
            PushTarget(node);
        }

        public bool TargetNextInfoInformasjonGitt()
        {
            // This pops a current InfoInformasjonGitt so that repeated calls advance.
            StepOutIfCurrentTargetTypeOf<InfoInformasjonGitt>();

            IInfoInformasjonGittCollectionParent target = GetTarget<IInfoInformasjonGittCollectionParent>();
            IEnumerator iter = target.InfoInformasjonGittEnum;

            // The push result of TargetNext is returned unchanged.
            return TargetNext(target.InfoInformasjonGittCollection, ref iter);
        }

        public bool TargetNextInformasjonGitt()
        {
            // This pops a current InformasjonGitt so that repeated calls move to its next sibling.
            StepOutIfCurrentTargetTypeOf<InformasjonGitt>();

            // The parent is the concrete InfoInformasjonGitt type, not an interface.
            InfoInformasjonGitt target = GetTarget<InfoInformasjonGitt>();
            IEnumerator iter = target.InformasjonGittEnum;

            // The push result of TargetNext is returned unchanged.
            return TargetNext(target.InformasjonGittCollection, ref iter);
        }

        /// <summary>
        /// The date and the oral flag are read without checking their Specified markers.
        /// </summary>
        public void GetInformasjonGitt(out string typeInformasjon, out string beskrivelseInformasjon, out bool muntligInformasjon, out DateTime? informasjonGittDato)
        {
            // This expects an InformasjonGitt as the current target, as pushed by
            // TargetNextInformasjonGitt or AddInformasjonGittTarget.
            InformasjonGitt target = GetTarget<InformasjonGitt>();

            informasjonGittDato = target.__InformasjonGittDato;
            muntligInformasjon = target.__MuntligInformasjon;
            beskrivelseInformasjon = target.__BeskrivelseInformasjon;
            // Only the value of the information type is returned.
            typeInformasjon = GetCVValue(target.__TypeInformasjon);
        }

        /// <summary>
        /// The new item is appended under the current InfoInformasjonGitt and then pushed.
        /// </summary>
        public void AddInformasjonGittTarget(string typeInformasjon, string beskrivelseInformasjon, bool muntligInformasjon, DateTime? informasjonGittDato)
        {
            InformasjonGitt newNode = new InformasjonGitt();
            // The information type is encoded against list 9502.
            newNode.__TypeInformasjon = GetCV(MessageCodes.MessageCode.KithCode.code_9502_TypeInformasjon, typeInformasjon);
            newNode.__BeskrivelseInformasjon = beskrivelseInformasjon;
            // muntligInformasjon is not nullable, so it is always written with Specified set to
            // true.
            newNode.__MuntligInformasjon = muntligInformasjon;
            newNode.__MuntligInformasjonSpecified = true;
            if (informasjonGittDato.HasValue)
            {
                // The date goes through GetDateTime, and it is marked as present only when
                // supplied.
                newNode.__InformasjonGittDato = MessageHandlerTargetingBase.GetDateTime(informasjonGittDato.Value);
                newNode.__InformasjonGittDatoSpecified = true;
            }

            // This expects InfoInformasjonGitt as the current target.
            InfoInformasjonGitt parentNode = GetTarget<InfoInformasjonGitt>();
            if (parentNode.__InformasjonGittCollection == null)
            {
                parentNode.__InformasjonGittCollection = new InformasjonGittCollection();
            }
            // A typed collection is created on the first add.
            parentNode.__InformasjonGittCollection.Add(newNode);

            // The new item is pushed, so a second add needs InfoInformasjonGitt current again.
            PushTarget(newNode);
        }

        #region Assistert kommunikasjon
        public bool TargetNextInfoAssistertKommunikasjon()
        {
            // The type is written fully qualified, and it names the v1.5 XmlClasses type.
            StepOutIfCurrentTargetTypeOf<Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.InfoAssistertKommunikasjon>();

            IInfoAssistertKommunikasjonCollectionParent target = GetTarget<IInfoAssistertKommunikasjonCollectionParent>();
            IEnumerator iter = target.InfoAssistertKommunikasjonCollectionEnum;

            // The push result of TargetNext is returned unchanged.
            return TargetNext(target.InfoAssistertKommunikasjonCollection, ref iter);
        }

        public void AddInfoAssistertKommunikasjonTarget()
        {
            // Any parent that implements the collection interface can receive the new node.
            IInfoAssistertKommunikasjonCollectionParent parentNode = GetTarget<IInfoAssistertKommunikasjonCollectionParent>();

            InfoAssistertKommunikasjon newNode = new InfoAssistertKommunikasjon();

            if (parentNode.InfoAssistertKommunikasjonCollection == null)
            {
                // An ArrayList is created on the first add.
                parentNode.InfoAssistertKommunikasjonCollection = new ArrayList();
            }
            parentNode.InfoAssistertKommunikasjonCollection.Add(newNode);

            // The new node is pushed so that AddAssistertKommunikasjonTarget can attach under it.
            PushTarget(newNode);
        }

        public void TargetAssistertKommunikasjon()
        {
            // This expects the single-parent interface.
            IAssistertKommunikasjonSingleParent target = GetTarget<IAssistertKommunikasjonSingleParent>();

            AssistertKommunikasjon node = target.AssistertKommunikasjon;

            // The push result is discarded, so callers cannot tell whether AssistertKommunikasjon
            // existed.
            PushTarget(node);
        }

        public bool TargetNextAssistertKommunikasjon()
        {
            // This pops a current AssistertKommunikasjon so that repeated calls advance.
            StepOutIfCurrentTargetTypeOf<AssistertKommunikasjon>();

            IAssistertKommunikasjonCollectionParent target = GetTarget<IAssistertKommunikasjonCollectionParent>();
            IEnumerator iter = target.AssistertKommunikasjonCollectionEnum;

            // The push result of TargetNext is returned unchanged.
            return TargetNext(target.AssistertKommunikasjonCollection, ref iter);
        }

        /// <summary>
        /// A single AssistertKommunikasjon under the current target is preferred. Otherwise the
        /// current target itself must be AssistertKommunikasjon. Unspecified impairment flags are
        /// reported as false, never null.
        /// </summary>
        public void GetAssistertKommunikasjon(out bool? horselsvikt, out bool? synsvikt, out string behovTolkSprak, out DateTime? behovOpphortDato, out string merknad)
        {
            AssistertKommunikasjon node = null;
            // A non-mandatory lookup lets the method fall back when the current target is not a
            // single parent.
            IAssistertKommunikasjonSingleParent single = GetNonMandatoryTarget<IAssistertKommunikasjonSingleParent>();
            if(single != null)
            {
                // This can still be null when the parent has no child.
                node = single.AssistertKommunikasjon;
            }
            if(node == null)
            {
                // This fallback needs the cursor to be on an AssistertKommunikasjon itself.
                node = GetTarget<AssistertKommunikasjon>();
            }

            // For example, __HorselsviktSpecified false gives false, and true with a stored true
            // gives true.
            horselsvikt = (node.__HorselsviktSpecified == true ? node.__Horselsvikt : false);
            synsvikt = (node.__SynsviktSpecified == true ? node.__Synsvikt : false);
            // Only the value of the interpreter language is returned.
            behovTolkSprak = GetCSValue(node.__BehovTolkSprak);
            // GetTSValue unwraps the time-stamp wrapper into a DateTime?.
            behovOpphortDato = GetTSValue(node.__BehovOpphortDato);
            merknad = node.__Merknad;
        }

        /// <summary>
        /// The same node can attach to a single parent or a collection parent. The interpreter
        /// language uses code list 3303.
        /// </summary>
        public void AddAssistertKommunikasjonTarget(bool? horselsvikt, bool? synsvikt, string behovTolkSprak, DateTime? behovOpphortDato, string merknad)
        {
            // The node is built before the target is inspected.
            AssistertKommunikasjon newNode = new AssistertKommunikasjon();
            newNode.__Merknad = merknad;
            // GetTS wraps the nullable date in the time-stamp type, and the getter reverses this
            // with GetTSValue.
            newNode.__BehovOpphortDato = GetTS(behovOpphortDato);
            newNode.__BehovTolkSprak = GetCS(MessageCodes.MessageCode.KithCode.code_3303_Spraak, behovTolkSprak);
            // Each impairment flag is marked as present only when it is supplied.
            if (synsvikt.HasValue)
            {
                newNode.__Synsvikt = synsvikt.Value;
                newNode.__SynsviktSpecified = true;
            }
            if (horselsvikt.HasValue)
            {
                newNode.__Horselsvikt = horselsvikt.Value;
                newNode.__HorselsviktSpecified = true;
            }

            // The untyped target lets one method serve both parent shapes.
            object target = GetTarget();
            // The single-parent check comes first, so a node that implements both interfaces is
            // replaced rather than appended.
            if (target is IAssistertKommunikasjonSingleParent)
            {
                IAssistertKommunikasjonSingleParent parentNode = (IAssistertKommunikasjonSingleParent)target;
                parentNode.AssistertKommunikasjon = newNode;
            }
            else if (target is IAssistertKommunikasjonCollectionParent)
            {
                IAssistertKommunikasjonCollectionParent parentNode = (IAssistertKommunikasjonCollectionParent)target;
                if (parentNode.AssistertKommunikasjonCollection == null)
                {
                    parentNode.AssistertKommunikasjonCollection = new ArrayList();
                }
                parentNode.AssistertKommunikasjonCollection.Add(newNode);
            }
            else
            {
                // An unsupported target throws before anything is attached or pushed.
                throw new InvalidTargetException(target.GetType(), typeof(IAssistertKommunikasjonSingleParent), typeof(IAssistertKommunikasjonCollectionParent));
            }
 
            // The new node is pushed, so TargetPersonTolkebehov and TargetPreferertTolk can
            // follow.
            PushTarget(newNode);
        }
        #endregion

        #region Reservasjon
        public bool TargetNextInfoReservasjon()
        {
            // This pops a current InfoReservasjon so that repeated calls advance.
            StepOutIfCurrentTargetTypeOf<InfoReservasjon>();

            // The parent is resolved through its collection interface.
            IInfoReservasjonCollectionParent target = GetTarget<IInfoReservasjonCollectionParent>();
            IEnumerator iter = target.InfoReservasjonEnum;

            // This collection property is named InfoReservasjon, not ...Collection.
            return TargetNext(target.InfoReservasjon, ref iter);
        }

        public void AddInfoReservasjonTarget()
        {
            // This uses the same collection interface as the iterator.
            IInfoReservasjonCollectionParent parentNode = GetTarget<IInfoReservasjonCollectionParent>();

            InfoReservasjon newNode = new InfoReservasjon();

            // A typed collection is created on the first add, in the property named
            // InfoReservasjon.
            if (parentNode.InfoReservasjon == null)
            {
                parentNode.InfoReservasjon = new InfoReservasjonCollection();
            }
            parentNode.InfoReservasjon.Add(newNode);

            // The new node is pushed so that AddReservasjonOnskeTarget finds InfoReservasjon
            // current.
            PushTarget(newNode);
        }

        public bool TargetNextReservasjonOnske()
        {
            // This pops a current ReservasjonOnske so that repeated calls advance.
            StepOutIfCurrentTargetTypeOf<ReservasjonOnske>();

            // The parent is the concrete InfoReservasjon type.
            InfoReservasjon target = GetTarget<InfoReservasjon>();
            IEnumerator iter = target.ReservasjonOnskeEnum;

            // The push result of TargetNext is returned unchanged.
            return TargetNext(target.__ReservasjonOnskeCollection, ref iter);
        }

        /// <summary>
        /// Both dates are copied without checking their Specified markers.
        /// </summary>
        public void GetReservasjonOnske(out string gjelder, out DateTime? framsattDato, out DateTime? trukketTilbakeDato, out string merknad)
        {
            // This expects a ReservasjonOnske as the current target.
            ReservasjonOnske target = GetTarget<ReservasjonOnske>();

            merknad = target.__Merknad;

            trukketTilbakeDato = target.__TrukketTilbakeDato;

            framsattDato = target.__FramsattDato;

            // gjelder is a plain string, not a coded value.
            gjelder = target.__Gjelder;
        }

        /// <summary>
        /// Only framsattDato is normalised through GetDateTime.
        /// </summary>
        public void AddReservasjonOnskeTarget(string gjelder, DateTime? framsattDato, DateTime? trukketTilbakeDato, string merknad)
        {
            // The node is built before the parent is resolved.
            ReservasjonOnske newNode = new ReservasjonOnske();

            newNode.__Gjelder = gjelder;

            // Each date is marked as present only when supplied.
            if (framsattDato.HasValue)
            {
                newNode.__FramsattDato = MessageHandlerTargetingBase.GetDateTime(framsattDato.Value);
                newNode.__FramsattDatoSpecified = true;
            }

            // trukketTilbakeDato is stored as given.
            if (trukketTilbakeDato.HasValue)
            {
                newNode.__TrukketTilbakeDato = trukketTilbakeDato.Value;
                newNode.__TrukketTilbakeDatoSpecified = true;
            }

            newNode.__Merknad = merknad;

            // This expects InfoReservasjon as the current target.
            InfoReservasjon target = GetTarget<InfoReservasjon>();
            if (target.__ReservasjonOnskeCollection == null)
            {
                target.__ReservasjonOnskeCollection = new ReservasjonOnskeCollection();
            }
            // A typed collection is created on the first add.
            target.__ReservasjonOnskeCollection.Add(newNode);

            // The new node is pushed, so TargetFramsattAv and TargetTrukketTilbakeAv can follow.
            PushTarget(newNode);
        }
        #endregion

        public bool TargetOpplysningerAndreFaggrupper()
        {
            // The parent is resolved through IOpplysningerAndreFaggrupperParent.
            IOpplysningerAndreFaggrupperParent parentNode = GetTarget<IOpplysningerAndreFaggrupperParent>();

            OpplysningerAndreFaggrupper node = parentNode.OpplysningerAndreFaggrupper;

            // PushTarget's result is returned unchanged.
            return PushTarget(node);
        }

        public bool TargetNextOpplysningerAndreFaggrupper()
        {
            // This pops a current OpplysningerAndreFaggrupper so that repeated calls advance.
            StepOutIfCurrentTargetTypeOf<OpplysningerAndreFaggrupper>();

            IOpplysningerAndreFaggrupperCollectionParent target = GetTarget<IOpplysningerAndreFaggrupperCollectionParent>();
            IEnumerator iter = target.OpplysningerAndreFaggrupperEnum;

            // The push result of TargetNext is returned unchanged.
            return TargetNext(target.OpplysningerAndreFaggrupperCollection, ref iter);
        }

        #region Andre fagrapporter
        public bool TargetAndreFagrapporter()
        {
            // The parent is resolved through IAndreFagrapporterParent.
            IAndreFagrapporterParent parentNode = GetTarget<IAndreFagrapporterParent>();

            AndreFagrapporter node = parentNode.AndreFagrapporter;

            // PushTarget's result is returned unchanged.
            return PushTarget(node);
        }

        /// <summary>
        /// behandlingStart is copied directly from the field.
        /// </summary>
        public void GetAndreFagrapporter(out DateTime? behandlingStart, out string statusInnleggelse, out string statusBehandlingsstart, out string forventetStatusUtskrivning)
        {
            // This expects AndreFagrapporter as the current target.
            AndreFagrapporter target = GetTarget<AndreFagrapporter>();

            // The getter reads the double-underscore fields, while the adder below sets the public
            // properties.
            forventetStatusUtskrivning = target.__ForventetStatusUtskriving;
            statusBehandlingsstart = target.__StatusBehandlingsstart;
            statusInnleggelse = target.__StatusInnleggelse;
            behandlingStart = target.__BehandlingStart;
        }

        public void AddAndreFagrapporterTarget(DateTime? behandlingStart, string statusInnleggelse, string statusBehandlingsstart, string forventetStatusUtskrivning)
        {
            // Any parent that implements the interface can receive the node.
            IAndreFagrapporterParent parentNode = GetTarget<IAndreFagrapporterParent>();

            AndreFagrapporter newNode = new AndreFagrapporter();

            // The start time is set through the BehandlingStart property only when it is supplied.
            if(behandlingStart.HasValue)
            {
                newNode.BehandlingStart = behandlingStart.Value;
            }
            // The three status strings are set through properties as plain text, without code
            // lists.
            newNode.StatusInnleggelse = statusInnleggelse;
            newNode.StatusBehandlingsstart = statusBehandlingsstart;
            newNode.ForventetStatusUtskriving = forventetStatusUtskrivning;

            // Assignment replaces any earlier node.
            parentNode.AndreFagrapporter = newNode;

            // The new node is pushed, so the cursor ends on it.
            PushTarget(newNode);
        }
        #endregion

        #region Opplysninger om hjelpemidler
        public bool TargetOpplysningerOmHjelpemidler()
        {
            // The parent is resolved through IOpplysningerOmHjelpemidlerParent.
            IOpplysningerOmHjelpemidlerParent parentNode = GetTarget<IOpplysningerOmHjelpemidlerParent>();

            OpplysningerOmHjelpemidler node = parentNode.OpplysningerOmHjelpemidler;

            // PushTarget's result is returned unchanged.
            return PushTarget(node);
        }

        public void AddOpplysningerOmHjelpemidlerTarget()
        {
            // This uses the same parent interface as the Target method.
            IOpplysningerOmHjelpemidlerParent parentNode = GetTarget<IOpplysningerOmHjelpemidlerParent>();

            OpplysningerOmHjelpemidler newNode = new OpplysningerOmHjelpemidler();

            // Assignment replaces any earlier aids node, together with its fixed aids and
            // statuses.
            parentNode.OpplysningerOmHjelpemidler = newNode;

            // The new node is pushed so that AddFasteHjelpemidler and AddStatusHjelpemiddelTarget
            // find it current.
            PushTarget(newNode);
        }

        #region FasteHjelpemidler
        /// <summary>
        /// Gets the next FasteHjelpemidler node
        /// </summary>
        /// <returns>true if FasteHjelpemidler is found, else false</returns>
        public bool GetNextFasteHjelpemidler(out string briller, out string hjelpemiddelHorsel, out bool? paceMaker, out string merknad)
        {
            // All outputs start as null, so the end of the collection returns null values.
            merknad = null;
            paceMaker = null;
            hjelpemiddelHorsel = null;
            briller = null;
            // This expects OpplysningerOmHjelpemidler as the current target, and nothing is
            // pushed.
            OpplysningerOmHjelpemidler target = GetTarget<OpplysningerOmHjelpemidler>();
            IEnumerator iter = target.FasteHjelpemidlerEnum;

            // The enumerator comes from the FasteHjelpemidlerEnum property.
            FasteHjelpemidler node = MessageHandlerTargetingBase.GetNext<FasteHjelpemidler>(target.__FasteHjelpemidlerCollection, ref iter);

            if (node != null)
            {
                merknad = node.__Merknad;
                // The pacemaker flag is copied without checking __PacemakerSpecified.
                paceMaker = node.__Pacemaker;
                // Only the values of the hearing aid and glasses codes are returned.
                hjelpemiddelHorsel = GetCSValue(node.__HjelpemiddelHorsel);
                briller = GetCSValue(node.__Briller);
            }

            // The result depends only on whether an item was found.
            return node == null ? false : true;
        }

        /// <summary>
        /// Both glasses and hearing aid are encoded against the same code list, 8151.
        /// </summary>
        public void AddFasteHjelpemidler(string briller, string hjelpemiddelHorsel, bool? paceMaker, string merknad)
        {
            // The node is built before the parent is resolved.
            FasteHjelpemidler newNode = new FasteHjelpemidler();

            newNode.__Briller = GetCS(MessageCodes.MessageCode.KithCode.code_8151_Hjelpemidler, briller);
            newNode.__HjelpemiddelHorsel = GetCS(MessageCodes.MessageCode.KithCode.code_8151_Hjelpemidler, hjelpemiddelHorsel);
            // The pacemaker flag is marked as present only when supplied.
            if (paceMaker.HasValue)
            {
                newNode.__Pacemaker = paceMaker.Value;
                newNode.__PacemakerSpecified = true;
            }
            newNode.__Merknad = merknad;

            // This expects OpplysningerOmHjelpemidler as the current target.
            OpplysningerOmHjelpemidler target = GetTarget<OpplysningerOmHjelpemidler>();

            if (target.__FasteHjelpemidlerCollection == null)
            {
                target.__FasteHjelpemidlerCollection = new FasteHjelpemidlerCollection();
            }
            // A typed collection is created on the first add. Items are appended without a push.
            target.__FasteHjelpemidlerCollection.Add(newNode);
        }
        #endregion

        #region StatusHjelpemiddel
        public bool TargetNextStatusHjelpemiddel()
        {
            // This pops a current StatusHjelpemiddel so that repeated calls advance.
            StepOutIfCurrentTargetTypeOf<StatusHjelpemiddel>();

            // This expects OpplysningerOmHjelpemidler as the current target after stepping out.
            OpplysningerOmHjelpemidler target = GetTarget<OpplysningerOmHjelpemidler>();
            IEnumerator iter = target.StatusHjelpemiddelEnum;

            // The item is fetched with GetNext rather than TargetNext.
            StatusHjelpemiddel node = MessageHandlerTargetingBase.GetNext<StatusHjelpemiddel>(target.__StatusHjelpemiddelCollection, ref iter);

            // The item is pushed here. At the end, PushTarget receives null and its result is
            // returned.
            return PushTarget(node);
        }

        public void GetStatusHjelpemiddel(out string status)
        {
            // This expects a StatusHjelpemiddel as the current target.
            StatusHjelpemiddel target = GetTarget<StatusHjelpemiddel>();

            // Only the value of the status code is returned.
            status = GetCSValue(target.__Status);
        }

        /// <summary>
        /// The status uses code list 8230. The new StatusHjelpemiddel is appended and pushed, ready
        /// for AddHjelpemiddelbeskrivelse.
        /// </summary>
        public void AddStatusHjelpemiddelTarget(string status)
        {
            // This expects OpplysningerOmHjelpemidler as the current target.
            OpplysningerOmHjelpemidler target = GetTarget<OpplysningerOmHjelpemidler>();
            // InitCollection replaces a null field in place through the ref argument.
            CollectionHelper.InitCollection(ref target.__StatusHjelpemiddelCollection);

            StatusHjelpemiddel newNode = new StatusHjelpemiddel();
            // The status uses list 8230.
            newNode.__Status = GetCS(MessageCodes.MessageCode.KithCode.code_8230_StatusTilAktivitetEllerTjeneste, status);

            // The new status is appended after any earlier ones.
            target.__StatusHjelpemiddelCollection.Add(newNode);

            // The new node is pushed so that AddHjelpemiddelbeskrivelse finds StatusHjelpemiddel
            // current.
            PushTarget(newNode);
        }

        #region Hjelpemiddelbeskrivelse
        public void GetHjelpemiddelbeskrivelse(out string sekvensnummer, out string hjelpemiddelkodeRTV, out string betegnelseHjelpemiddel)
        {
            // This expects a StatusHjelpemiddel as the current target.
            StatusHjelpemiddel target = GetTarget<StatusHjelpemiddel>();

            // The description must exist on the current status.
            Hjelpemiddelbeskrivelse node = target.__Hjelpemiddelbeskrivelse;

            betegnelseHjelpemiddel = node.__BetegnelseHjelpemiddel;
            // Only the value part of the device code is returned.
            hjelpemiddelkodeRTV = GetCVValue(node.__HjelpemiddelkodeRTV);
            sekvensnummer = node.__Sekvensnummer;
        }

        /// <summary>
        /// The sequence number, the name and any device code are written, and any previous
        /// description is replaced.
        /// </summary>
        public void AddHjelpemiddelbeskrivelse(string sekvensnummer, string hjelpemiddelkodeRTV, string betegnelseHjelpemiddel)
        {
            // This expects a StatusHjelpemiddel as the current target.
            StatusHjelpemiddel target = GetTarget<StatusHjelpemiddel>();

            Hjelpemiddelbeskrivelse newNode = new Hjelpemiddelbeskrivelse();

            newNode.__Sekvensnummer = sekvensnummer;
            newNode.__BetegnelseHjelpemiddel = betegnelseHjelpemiddel;
            // A null device code leaves the CV absent. A non-null code is stored as a value only,
            // with no code system set.
            if (hjelpemiddelkodeRTV != null)
            {
                newNode.__HjelpemiddelkodeRTV = new Kith.XmlClasses.CV
                {
                    __V = hjelpemiddelkodeRTV,
                };
            }
            
            // Assignment replaces any earlier description, and the cursor does not move.
            target.__Hjelpemiddelbeskrivelse = newNode;
        }
        #endregion

        #endregion
        #endregion

        #region Fraversassistent
        public void TargetFraversassistent()
        {
            // This expects MeldingFravar as the current target.
            MeldingFravar target = GetTarget<MeldingFravar>();
            Fraversassistent node = target.__Fraversassistent;

            // The push result is discarded, so callers cannot tell whether Fraversassistent
            // existed.
            PushTarget(node);
        }

        /// <summary>
        /// The dates and the forwarding flag are copied without checking their Specified markers.
        /// </summary>
        public void GetFraversassistent(out bool mottakerFravarende, out bool? meldingVideresendt, out DateTime? fravarendeFraDato, out DateTime? fravarendeTilDato, out string merknad)
        {
            // This expects Fraversassistent as the current target.
            Fraversassistent target = GetTarget<Fraversassistent>();

            merknad = target.__Merknad;

            fravarendeTilDato = target.__FravarendeTilDato;

            fravarendeFraDato = target.__FravarendeFraDato;

            meldingVideresendt = target.__MeldingVideresendt;

            // mottakerFravarende is a plain bool, and it is copied as stored.
            mottakerFravarende = target.__MottakerFravarende;
        }

        /// <summary>
        /// mottakerFravarende is always emitted. The other inputs are emitted only when supplied.
        /// </summary>
        public void AddFraversassistentTarget(bool mottakerFravarende, bool? meldingVideresendt, DateTime? fravarendeFraDato, DateTime? fravarendeTilDato, string merknad)
        {
            // The node is built before the parent is resolved.
            Fraversassistent newNode = new Fraversassistent();

            newNode.__MottakerFravarende = mottakerFravarende;
            // mottakerFravarende is always specified, so false is written rather than omitted.
            newNode.__MottakerFravarendeSpecified = true;

            // The forwarding flag is marked as present only when it is supplied.
            if (meldingVideresendt.HasValue)
            {
                newNode.__MeldingVideresendt = meldingVideresendt.Value;
                newNode.__MeldingVideresendtSpecified = true;
            }

            // Each absence date is stored as given, without GetDateTime.
            if (fravarendeFraDato.HasValue)
            {
                newNode.__FravarendeFraDato = fravarendeFraDato.Value;
                newNode.__FravarendeFraDatoSpecified = true;
            }

            if (fravarendeTilDato.HasValue)
            {
                newNode.__FravarendeTilDato = fravarendeTilDato.Value;
                newNode.__FravarendeTilDatoSpecified = true;
            }

            newNode.__Merknad = merknad;

            // This expects MeldingFravar as the current target.
            MeldingFravar target = GetTarget<MeldingFravar>();
            // Assignment replaces any earlier absence assistant.
            target.__Fraversassistent = newNode;

            // The new node is pushed, so the cursor ends on it.
            PushTarget(newNode);
        }
        #endregion

        #region TidsfestetHendelse
        /// <summary>
        /// This leaves defaults in place when the parent has no TidsfestetHendelse. stedForHendelse
        /// is read only when its container exists.
        /// </summary>
        public void GetTidsfestetHendelse(out string hendelsekode, out string beskrivelseAvHendelse, out DateTime? tidspunktForHendelse, out bool anslag, out string merknad, out string stedForHendelse)
        {
            // Defaults are set first, so a missing event leaves every output null or false.
            stedForHendelse = null;
            merknad = null;
            anslag = false;
            tidspunktForHendelse = null;
            beskrivelseAvHendelse = null;
            hendelsekode = null;
            // This reads the parent's single event, so the cursor stays on the parent.
            ITidsfestetHendelseParent target = GetTarget<ITidsfestetHendelseParent>();

            TidsfestetHendelse node = target.TidsfestetHendelse;
            if (node != null)
            {
                // The location sits in its own container, which is checked for null before it is
                // read.
                if(node.__StedForHendelse != null)
                {
                    stedForHendelse = node.__StedForHendelse.__StedHendelse;
                }

                merknad = node.__Merknad;
                // anslag is copied without checking its Specified marker.
                anslag = node.__Anslag;
                // GetTSValue unwraps the time-stamp wrapper into a DateTime?.
                tidspunktForHendelse = GetTSValue(node.__TidspunktForHendelse);
                beskrivelseAvHendelse = node.__BeskrivelseAvHendelse;
                // Only the value of the event code is returned, whichever list wrote it.
                hendelsekode = GetCVValue(node.__Hendelsekode);
            }
        }

        /// <summary>
        /// Get the next TidsfestetHendelse element
        /// </summary>
        public bool GetNextTidsfestetHendelse(out string hendelsekode, out string beskrivelseAvHendelse, out DateTime? tidspunktForHendelse, out bool anslag, out string merknad, out string stedForHendelse)
        {
            // Defaults are set first, so the end of the collection returns null or false outputs.
            stedForHendelse = null;
            merknad = null;
            anslag = false;
            tidspunktForHendelse = null;
            beskrivelseAvHendelse = null;
            hendelsekode = null;
            // This expects the collection interface, and nothing is pushed.
            ITidsfestetHendelseCollectionParent target = GetTarget<ITidsfestetHendelseCollectionParent>();
            IEnumerator iter = target.TidsfestetHendelseEnum;

            // The enumerator comes from the TidsfestetHendelseEnum property.
            TidsfestetHendelse node = MessageHandlerTargetingBase.GetNext<TidsfestetHendelse>(target.TidsfestetHendelseCollection, ref iter);
            if (node != null)
            {
                // The location is read only when its container exists, as in
                // GetTidsfestetHendelse.
                if (node.__StedForHendelse != null)
                {
                    stedForHendelse = node.__StedForHendelse.__StedHendelse;
                }

                merknad = node.__Merknad;
                anslag = node.__Anslag;
                tidspunktForHendelse = GetTSValue(node.__TidspunktForHendelse);
                beskrivelseAvHendelse = node.__BeskrivelseAvHendelse;
                hendelsekode = GetCVValue(node.__Hendelsekode);
            }

            // The result depends only on whether an item was found.
            return node == null ? false : true;
        }

        /// <summary>
        /// Add a TidsfestetHendelse element and adds the Hendelse value. The value is dependent on if the codelist is hendelseskode or typehendelse
        /// </summary>
        public void AddTidsfestetHendelse(string hendelsekode, string hendelseskodeKodeverk, string beskrivelseAvHendelse, DateTime? tidspunktForHendelse, bool anslag, string merknad, string stedForHendelse)
        {
            TidsfestetHendelse newNode = new TidsfestetHendelse();

            // This stays null unless the code system string matches one of the two cases below.
            KithClasses.CV hendelsekodeCV = null;

            // The comparison is an exact string match, so only "9131" and "9121" are recognised.
            // For example, "9121" picks code_9121_Hendelseskode, while null or "9131 " with a
            // trailing space leaves the CV null.
            if (hendelseskodeKodeverk == "9131")
            {
                hendelsekodeCV = GetCV(MessageCodes.MessageCode.KithCode.code_9131_TypeHendelse, hendelsekode);
            }
            else if (hendelseskodeKodeverk == "9121")
            {
                hendelsekodeCV = GetCV(MessageCodes.MessageCode.KithCode.code_9121_Hendelseskode, hendelsekode);
            }

            // The event code is stored as chosen above, and it may be null.
            newNode.__Hendelsekode = hendelsekodeCV;
            newNode.__BeskrivelseAvHendelse = beskrivelseAvHendelse;
            // GetTS wraps the nullable time in the time-stamp type.
            newNode.__TidspunktForHendelse = GetTS(tidspunktForHendelse);
            // anslag is not nullable, so it is always written with Specified set to true.
            newNode.__Anslag = anslag;
            newNode.__AnslagSpecified = true;
            newNode.__Merknad = merknad;
            // The location container is created only for a non-null location.
            if (stedForHendelse != null)
            {
                newNode.__StedForHendelse = new StedForHendelse
                {
                    __StedHendelse = stedForHendelse,
                };
            }

            // The untyped target lets one method serve both parent shapes.
            object target = GetTarget();

            // The single-parent check comes first. Neither branch pushes, unlike the other
            // dual-parent adders in this class.
            if (target is ITidsfestetHendelseParent)
            {
                ITidsfestetHendelseParent singleParent = (ITidsfestetHendelseParent)target;
                singleParent.TidsfestetHendelse = newNode;
            }
            else if (target is ITidsfestetHendelseCollectionParent)
            {
                ITidsfestetHendelseCollectionParent collectionParent = (ITidsfestetHendelseCollectionParent)target;
                if (collectionParent.TidsfestetHendelseCollection == null)
                {
                    collectionParent.TidsfestetHendelseCollection = new TidsfestetHendelseCollection();
                }
                collectionParent.TidsfestetHendelseCollection.Add(newNode);
            }
            else
            {
                // An unsupported target throws, and nothing is attached.
                throw new InvalidTargetException(target.GetType(), typeof(ITidsfestetHendelseParent), typeof(ITidsfestetHendelseCollectionParent));
            }
        }
        #endregion

        #region UtskrevetTil
        /// <summary>
        /// The current target must hold a UtskrevetTil. Each coded field returns its value and its
        /// code system.
        /// </summary>
        public void GetUtskrevetTil(out string uttilstand, out string uttilstandKodeverk, out string utTil, out string utTilKodeverk, out string merknad)
        {
            // This expects MeldingOmUtskrevetPasient as the current target, and its UtskrevetTil
            // must exist.
            MeldingOmUtskrevetPasient target = GetTarget<MeldingOmUtskrevetPasient>();

            // This uses the same value and code-system split as in GetForesporsel, applied to both
            // coded fields.
            GetCV(target.__UtskrevetTil.__Uttilstand, out uttilstand, out uttilstandKodeverk);
            GetCV(target.__UtskrevetTil.__UtTil, out utTil, out utTilKodeverk);
            merknad = target.__UtskrevetTil.__Merknad;
        }

        public void AddUtskrevetTil(string uttilstand, string uttilstandKodeverk, string utTil, string utTilKodeverk, string merknad)
        {
            // This expects MeldingOmUtskrevetPasient as the current target.
            MeldingOmUtskrevetPasient target = GetTarget<MeldingOmUtskrevetPasient>();

            UtskrevetTil newNode = new UtskrevetTil();
            // Both coded fields take the caller's code system first, then the value.
            newNode.__Uttilstand = GetCV(uttilstandKodeverk, uttilstand);
            newNode.__UtTil = GetCV(utTilKodeverk, utTil);
            newNode.__Merknad = merknad;

            // Assignment replaces any earlier node, and the cursor does not move.
            target.__UtskrevetTil = newNode;
        }
        #endregion

        #region Opplysning opphold
        public bool TargetNextOpplysningOpphold()
        {
            // This pops a current OpplysningOpphold so that repeated calls advance.
            StepOutIfCurrentTargetTypeOf<OpplysningOpphold>();

            // The parent is the concrete TverrfagligEpikrise type.
            TverrfagligEpikrise target = GetTarget<TverrfagligEpikrise>();
            IEnumerator iter = target.OpplysningOppholdEnum;

            // The push result of TargetNext is returned unchanged.
            return TargetNext(target.__OpplysningOppholdCollection, ref iter);
        }
        #endregion

        #region Tjenestebehov
        /// <summary>
        /// Get the next TjenesteBehov element
        /// </summary>
        /// <returns>true if TjenesteBehov is found.</returns>
        public bool GetNextTjenesteBehov(out string iPlosTjenestetype, out string iPlosTjenestetypeKodeverk, out string betegnelseTjeneste, out string vedInstitusjon, out string beskrivelseAvTjeneste, out string antallEnheterOnsket, out string enhet)
        {
            // This expects the collection interface, and nothing is pushed.
            ITjenesteBehovCollectionParent target = GetTarget<ITjenesteBehovCollectionParent>();
            IEnumerator iter = target.TjenesteBehovEnum;

            // The enumerator comes from the TjenesteBehovEnum property.
            TjenesteBehov node = MessageHandlerTargetingBase.GetNext<TjenesteBehov>(target.TjenesteBehovCollection, ref iter);
            // On exhaustion, every out parameter is assigned here before returning false.
            if (node == null)
            {
                enhet = null;
                antallEnheterOnsket = null;
                beskrivelseAvTjeneste = null;
                vedInstitusjon = null;
                betegnelseTjeneste = null;
                iPlosTjenestetype = null;
                iPlosTjenestetypeKodeverk = null;
                return false;
            }

            enhet = node.__Enhet;
            // GetDouble turns the stored number back into text. __AntallEnheterOnsketSpecified is
            // not consulted.
            antallEnheterOnsket = MessageHandlerTargetingBase.GetDouble(node.__AntallEnheterOnsket);
            beskrivelseAvTjeneste = node.__BeskrivelseAvTjeneste;
            vedInstitusjon = node.__VedInstitusjon;
            betegnelseTjeneste = node.__BetegnelseTjeneste;
            // The service type returns both its value and its code system.
            GetCV(node.__IPLOStjenestetype, out iPlosTjenestetype, out iPlosTjenestetypeKodeverk);
            return true;
        }

        /// <summary>
        /// Add a TjenesteBehov element to the current target.
        /// </summary>
        public void AddTjenesteBehov(string iPlosTjenestetype, string iPlosTjenestetypeKodeverk, string betegnelseTjeneste, string vedInstitusjon, string beskrivelseAvTjeneste, string antallEnheterOnsket, string enhet)
        {
            // This uses the same collection interface as the iterator.
            ITjenesteBehovCollectionParent target = GetTarget<ITjenesteBehovCollectionParent>();
            if (target.TjenesteBehovCollection == null)
            {
                // A typed collection is created before the node is built.
                target.TjenesteBehovCollection = new TjenesteBehovCollection();
            }

            TjenesteBehov node = new TjenesteBehov();
            // The caller supplies the code system first, then the value, for the service type.
            node.__IPLOStjenestetype = GetCV(iPlosTjenestetypeKodeverk, iPlosTjenestetype);
            node.__BetegnelseTjeneste = betegnelseTjeneste;
            node.__VedInstitusjon = vedInstitusjon;
            node.__BeskrivelseAvTjeneste = beskrivelseAvTjeneste;

            // The quantity is parsed and marked as present only when it is non-null.
            if (antallEnheterOnsket != null)
            {
                node.__AntallEnheterOnsket = MessageHandlerTargetingBase.ParseDouble(antallEnheterOnsket);
                node.__AntallEnheterOnsketSpecified = true;
            }
            // The unit is free text and is stored as given.
            node.__Enhet = enhet;

            // The new need is appended without a push.
            target.TjenesteBehovCollection.Add(node);
        }
        #endregion

        #region Kontrolltime
        public bool TargetNextInfoKontrolltime()
        {
            // This pops a current InfoKontrolltime so that repeated calls advance.
            StepOutIfCurrentTargetTypeOf<InfoKontrolltime>();

            // The parent is the concrete TverrfagligEpikrise type.
            TverrfagligEpikrise target = GetTarget<TverrfagligEpikrise>();
            IEnumerator iter = target.InfoKontrolltimeEnum;

            // The push result of TargetNext is returned unchanged.
            return TargetNext(target.__InfoKontrolltimeCollection, ref iter);
        }

        /// <summary>
        /// This reports which optional children exist on the next item without pushing it. This
        /// iterator and TargetNextInfoKontrolltime read the same InfoKontrolltimeEnum.
        /// </summary>
        public bool GetNextInfoKontrolltime(out bool hasInformasjonOmTime, out bool hasKontrolltimeBestilt)
        {
            // Both flags start as false, which is also the end-of-collection state.
            hasKontrolltimeBestilt = false;
            hasInformasjonOmTime = false;
            // This expects TverrfagligEpikrise as the current target, and nothing is pushed.
            TverrfagligEpikrise target = GetTarget<TverrfagligEpikrise>();
            IEnumerator iter = target.InfoKontrolltimeEnum;

            // The item is fetched with GetNext from the same collection that
            // TargetNextInfoKontrolltime walks.
            InfoKontrolltime node = MessageHandlerTargetingBase.GetNext<InfoKontrolltime>(target.__InfoKontrolltimeCollection, ref iter);

            if (node != null)
            {
                // Only the presence of each optional child is reported, not its content.
                hasKontrolltimeBestilt = (node.__KontrolltimeBestill == null ? false : true);
                hasInformasjonOmTime = (node.__InformasjonOmTime == null ? false : true);
            }

            // The result depends only on whether an item was found.
            return node == null ? false : true;
        }

        /// <summary>
        /// The time and the booked flag are read without checking their Specified markers. The
        /// informed flags stay false when InformertOm is absent.
        /// </summary>
        public void GetInformasjonOmTime(out bool bestiltKontrolltime, out DateTime? tidspunktTime, out string varighet, out string stedTime, out bool pasientInformert, out bool parorendeInformert)
        {
            // Both informed flags start as false, for the case where InformertOm is absent.
            parorendeInformert = false;
            pasientInformert = false;
            // This expects InfoKontrolltime as the current target, and its InformasjonOmTime must
            // exist.
            InfoKontrolltime target = GetTarget<InfoKontrolltime>();
            InformasjonOmTime node = target.__InformasjonOmTime;

            bestiltKontrolltime = node.__BestiltKontrolltime;

            tidspunktTime = node.__TidspunktTime;

            // The duration and the place are plain strings, copied as stored.
            varighet = node.__Varighet;

            stedTime = node.__StedTime;

            InformertOm informertOm = node.__InformertOm;

            // The informed flags are read only when their container exists.
            if (informertOm != null)
            {
                pasientInformert = informertOm.__PasientInformert;

                parorendeInformert = informertOm.__ParorendeInformert;
            }
        }

        /// <summary>
        /// An InformertOm is always created, with both flags specified, so the element is never
        /// omitted. This does not push.
        /// </summary>
        public void AddInformasjonOmTime(bool bestiltKontrolltime, DateTime? tidspunktTime, string varighet, string stedTime, bool pasientInformert, bool parorendeInformert)
        {
            // The node is built before the parent is resolved.
            InformasjonOmTime newNode = new InformasjonOmTime();

            newNode.__BestiltKontrolltime = bestiltKontrolltime;
            // The booked flag is always written as specified.
            newNode.__BestiltKontrolltimeSpecified = true;

            // The appointment time is marked as present only when supplied.
            if (tidspunktTime.HasValue)
            {
                newNode.__TidspunktTime = tidspunktTime.Value;
                newNode.__TidspunktTimeSpecified = true;
            }

            newNode.__Varighet = varighet;

            newNode.__StedTime = stedTime;

            // The informed container is always created, with both flags set.
            InformertOm informertOm = new InformertOm();
            informertOm.__ParorendeInformert = parorendeInformert;
            informertOm.__ParorendeInformertSpecified = true;
            informertOm.__PasientInformert = pasientInformert;
            informertOm.__PasientInformertSpecified = true;

            // The container is attached to the new node, not to the parent.
            newNode.__InformertOm = informertOm;

            // This expects InfoKontrolltime as the current target.
            InfoKontrolltime target = GetTarget<InfoKontrolltime>();
            // Assignment replaces any earlier appointment information.
            target.__InformasjonOmTime = newNode;
        }
        #endregion

        #region TilknyttetEnhet
        public bool TargetNextTilknyttetEnhet()
        {
            // This pops a current TilknyttetEnhet so that repeated calls advance.
            StepOutIfCurrentTargetTypeOf<TilknyttetEnhet>();

            ITilknyttetEnhetCollectionParent target = GetTarget<ITilknyttetEnhetCollectionParent>();
            IEnumerator iter = target.TilknyttetEnhetEnum;

            // The push result of TargetNext is returned unchanged.
            return TargetNext(target.TilknyttetEnhetCollection, ref iter);
        }

        public void GetTilknyttetEnhet(out string merknad)
        {
            // This expects a TilknyttetEnhet as the current target.
            TilknyttetEnhet target = GetTarget<TilknyttetEnhet>();

            merknad = target.__Merknad;
        }

        public void AddTilknyttetEnhetTarget(string merknad)
        {
            // Any parent that implements the collection interface can receive the new node.
            ITilknyttetEnhetCollectionParent parentNode = GetTarget<ITilknyttetEnhetCollectionParent>();

            TilknyttetEnhet newNode = new TilknyttetEnhet();
            newNode.__Merknad = merknad;

            if (parentNode.TilknyttetEnhetCollection == null)
            {
                // A typed collection is created on the first add.
                parentNode.TilknyttetEnhetCollection = new TilknyttetEnhetCollection();
            }
            parentNode.TilknyttetEnhetCollection.Add(newNode);

            // The new node is pushed, so the cursor ends on the unit.
            PushTarget(newNode);
        }
        #endregion

        #region Type innhold i melding
        /// <summary>
        /// This reads from OverforingMedisinskeOpplysninger, while AddTypeInnholdIMelding writes
        /// through ITypeInnholdIMeldingParent. It returns false with nulls when the element is
        /// absent.
        /// </summary>
        public bool GetTypeInnholdIMelding(out string typeInnhold, out string typeInnholdKodeverk, out string merknad)
        {
            // This expects the concrete OverforingMedisinskeOpplysninger type as the current
            // target.
            OverforingMedisinskeOpplysninger target = GetTarget<OverforingMedisinskeOpplysninger>();
            if (target.__TypeInnholdIMelding == null)
            {
                typeInnhold = null;
                typeInnholdKodeverk = null;
                merknad = null;

                return false;
            }
            // The content type returns both its value and its code system.
            GetCV(target.__TypeInnholdIMelding.__TypeInnhold, out typeInnhold, out typeInnholdKodeverk);
            merknad = target.__TypeInnholdIMelding.__Merknad;

            return true;
        }

        public void AddTypeInnholdIMelding(string typeInnhold, string typeInnholdKodeverk, string merknad)
        {
            // The write goes through the interface, which may accept node types other than the one
            // the getter expects.
            ITypeInnholdIMeldingParent parentNode = GetTarget<ITypeInnholdIMeldingParent>();

            // A new node replaces any earlier one before its fields are set.
            parentNode.TypeInnholdIMelding = new TypeInnholdIMelding();
            // This is set through the TypeInnhold property, while the getter reads __TypeInnhold.
            parentNode.TypeInnholdIMelding.TypeInnhold = GetCV(typeInnholdKodeverk, typeInnhold);
            // The remark is written straight to the field.
            parentNode.TypeInnholdIMelding.__Merknad = merknad;
        }
        #endregion

        #region InfoIPLOSrelevantInformasjon
        public bool TargetInfoIPLOSrelevantInformasjon()
        {
            // This expects OverforingMedisinskeOpplysninger as the current target.
            OverforingMedisinskeOpplysninger target = GetTarget<OverforingMedisinskeOpplysninger>();

            InfoIPLOSrelevantInformasjon node = target.__InfoIPLOSrelevantInformasjon;

            // PushTarget's result is returned unchanged.
            return PushTarget(node);
        }

        /// <summary>
        /// This replaces any existing InfoIPLOSrelevantInformasjon and pushes it, ready for
        /// AddTidsperiodeDiagnoseTarget.
        /// </summary>
        public void AddInfoIPLOSrelevantInformasjonTarget()
        {
            // This expects OverforingMedisinskeOpplysninger as the current target.
            OverforingMedisinskeOpplysninger target = GetTarget<OverforingMedisinskeOpplysninger>();
            // Assignment replaces any earlier node and its diagnosis periods.
            target.__InfoIPLOSrelevantInformasjon = new InfoIPLOSrelevantInformasjon();

            // This pushes the field value that was just set, so the new node is current.
            PushTarget(target.__InfoIPLOSrelevantInformasjon);
        }
        #endregion

        #region Tidsfestet hendelse
        public bool TargetTidsfestetHendelse()
        {
            // The parent is resolved through ITidsfestetHendelseParent.
            ITidsfestetHendelseParent parentNode = GetTarget<ITidsfestetHendelseParent>();
            TidsfestetHendelse node = parentNode.TidsfestetHendelse;

            // PushTarget's result is returned unchanged.
            return PushTarget(node);
        }

        public bool TargetNextTidsfestetHendelse()
        {
            // This pops a current TidsfestetHendelse so that repeated calls advance.
            StepOutIfCurrentTargetTypeOf<TidsfestetHendelse>();

            ITidsfestetHendelseCollectionParent target = GetTarget<ITidsfestetHendelseCollectionParent>();
            IEnumerator iter = target.TidsfestetHendelseEnum;

            // The push result of TargetNext is returned unchanged.
            return TargetNext(target.TidsfestetHendelseCollection, ref iter);
        }
        #endregion

        /// <summary>
        /// The result of TargetNext is discarded, so the caller cannot tell whether a diagnosis was
        /// pushed.
        /// </summary>
        public void TargetNextMedisinskDiagnose()
        {
            // This pops a current MedisinskDiagnose so that repeated calls advance.
            StepOutIfCurrentTargetTypeOf<MedisinskDiagnose>();

            // This uses the same collection interface as GetNextMedisinskDiagnose.
            IMedisinskDiagnoseCollectionParent target = GetTarget<IMedisinskDiagnoseCollectionParent>();
            IEnumerator iter = target.MedisinskDiagnoseEnum;

            TargetNext(target.MedisinskDiagnoseCollection, ref iter);
        }

        #region Anbefalt viderebehandling
        public void AddAnbefaltVidereTiltakTarget()
        {
            // This expects Sykepleierdokumentasjon as the current target.
            Sykepleierdokumentasjon target = GetTarget<Sykepleierdokumentasjon>();
            if (target.__AnbefaltVidereTiltakCollection == null)
            {
                // A typed collection is created on the first add.
                target.__AnbefaltVidereTiltakCollection = new AnbefaltVidereTiltakCollection();
            }

            // The new recommendation starts empty.
            AnbefaltVidereTiltak node = new AnbefaltVidereTiltak();
            target.__AnbefaltVidereTiltakCollection.Add(node);

            // The new node is pushed, so the cursor ends on the recommendation.
            PushTarget(node);
        }
        #endregion

        #region MedisinskfagligeOpplysningerTarget
        public void AddMedisinskfagligeOpplysningerTarget()
        {
            // Any parent that implements the interface can receive the node.
            IMedisinskfagligeOpplysningerParent parentNode = GetTarget<IMedisinskfagligeOpplysningerParent>();

            MedisinskfagligeOpplysninger newNode = new MedisinskfagligeOpplysninger();
            // Assignment replaces any earlier node, with its blood type and earlier illnesses.
            parentNode.MedisinskfagligeOpplysninger = newNode;

            // The new node is pushed so that AddRegistrertBlodtype and
            // AddInfoTidligereSykdommerTarget find it current.
            PushTarget(newNode);
        }
        #endregion

        #region EpjCave
        public string AddCaveTarget()
        {
            // The Cave helper creates the target and returns its id unchanged.
            return EpjCaveHandler.AddCaveTarget();
        }
        #endregion

        #region EpjLegemiddel

        public void TargetLegemidler()
        {
            // The call is forwarded to the shared medication helper.
            EpjLegemiddelHandler.TargetLegemidler();
        }

        public string AddLegemidlerTarget()
        {
            // The returned id comes from the helper.
            return EpjLegemiddelHandler.AddLegemidlerTarget();
        }

        public bool TargetLegemiddelinfo()
        {
            // The push result comes from the helper.
            return EpjLegemiddelHandler.TargetLegemiddelinfo();
        }

        public bool TargetNextLegemiddelinfo()
        {
            // The helper keeps the iteration state between calls.
            return EpjLegemiddelHandler.TargetNextLegemiddelinfo();
        }

        public void TargetForenkletForskrivning()
        {
            // The helper decides how a missing node is handled.
            EpjLegemiddelHandler.TargetForenkletForskrivning();
        }

        public string AddLegemiddelinfoTarget()
        {
            // The returned id comes from the helper unchanged.
            return EpjLegemiddelHandler.AddLegemiddelinfoTarget();
        }

        public void GetForenkletForskrivning(out string statusTilForskrivningen, out string inngaarIMultidose, out string reseptId, out string merknad)
        {
            // All four outputs are filled by the helper.
            EpjLegemiddelHandler.GetForenkletForskrivning(out statusTilForskrivningen, out inngaarIMultidose, out reseptId, out merknad);
        }

        public void AddForenkletForskrivningTarget(string statusTilForskrivningen, string inngaarIMultidose, string reseptId, string merknad)
        {
            // The arguments are forwarded unchanged.
            EpjLegemiddelHandler.AddForenkletForskrivningTarget(statusTilForskrivningen, inngaarIMultidose, reseptId, merknad);
        }

        public bool GetForskrivningsinfo(out string bruksomradeTekst, out string dosVeiledEnkel, out string nr, out string navn, out string generiskNavn, out string atc, out string legemiddelform, out string styrkeValue, out string styrkeUnit, out string bruk, out DateTime? doseringStarttidspunkt, out DateTime? doseringSluttidspunkt, out bool skalIkkeTasSammenMedAnnetLegemiddel)
        {
            // The helper's bool tells the caller whether prescription info was found.
            return EpjLegemiddelHandler.GetForskrivningsinfo(out bruksomradeTekst, out dosVeiledEnkel, out nr, out navn, out generiskNavn, out atc, out legemiddelform, out styrkeValue, out styrkeUnit, out bruk, out doseringStarttidspunkt, out doseringSluttidspunkt, out skalIkkeTasSammenMedAnnetLegemiddel);
        }

        public void AddForskrivningsinfo(string bruksomradeTekst, string dosVeiledEnkel, string nr, string navn, string generiskNavn, string atcKode, string atcDN, string legemiddelform, string styrkeValue, string styrkeUnit, string bruk, DateTime? doseringStarttidspunkt, DateTime? doseringSluttidspunkt, bool skalIkkeTasSammenMedAnnetLegemiddel)
        {
            // The ATC code and its DN are passed separately here, while the getter returns a
            // single atc.
            EpjLegemiddelHandler.AddForskrivningsinfo(bruksomradeTekst, dosVeiledEnkel, nr, navn, generiskNavn, atcKode, atcDN, legemiddelform, styrkeValue, styrkeUnit, bruk, doseringStarttidspunkt, doseringSluttidspunkt, skalIkkeTasSammenMedAnnetLegemiddel);
        }
        #endregion

        public bool TargetPersonTolkebehov()
        {
            // This expects an AssistertKommunikasjon as the current target.
            AssistertKommunikasjon target = GetTarget<AssistertKommunikasjon>();

            // PushTarget's result is returned unchanged.
            return PushTarget(target.__PersonTolkebehov);
        }

        public bool TargetPreferertTolk()
        {
            // This expects an AssistertKommunikasjon as the current target.
            AssistertKommunikasjon target = GetTarget<AssistertKommunikasjon>();

            // PushTarget's result is returned unchanged.
            return PushTarget(target.__PreferertTolk);
        }

        #region Reservasjon
        public bool TargetFramsattAv()
        {
            // This expects a ReservasjonOnske as the current target.
            ReservasjonOnske target = GetTarget<ReservasjonOnske>();

            // PushTarget's result is returned unchanged.
            return PushTarget(target.__FramsattAv);
        }

        public bool TargetTrukketTilbakeAv()
        {
            // This expects a ReservasjonOnske as the current target.
            ReservasjonOnske target = GetTarget<ReservasjonOnske>();

            // PushTarget's result is returned unchanged.
            return PushTarget(target.__TrukketTilbakeAv);
        }
        #endregion

        #region Tidsperiode diagnose
        public bool TargetNextTidsperiodeDiagnose()
        {
            // This pops a current TidsperiodeDiagnose so that repeated calls advance.
            StepOutIfCurrentTargetTypeOf<TidsperiodeDiagnose>();

            // The parent is the concrete InfoIPLOSrelevantInformasjon type.
            InfoIPLOSrelevantInformasjon target = GetTarget<InfoIPLOSrelevantInformasjon>();
            IEnumerator iter = target.TidsperiodeDiagnoseEnum;

            // The push result of TargetNext is returned unchanged.
            return TargetNext(target.__TidsperiodeDiagnoseCollection, ref iter);
        }

        /// <summary>
        /// The start date is always emitted. When no end date is given, the field holds
        /// default(DateTime) with Specified false, so it is not serialized.
        /// </summary>
        public void AddTidsperiodeDiagnoseTarget(DateTime startdatoDiagnose, DateTime? sluttdatoDiagnose)
        {
            // The node is built before the parent is resolved.
            TidsperiodeDiagnose node = new TidsperiodeDiagnose();
            node.__StartdatoDiagnose = startdatoDiagnose;
            node.__StartdatoDiagnoseSpecified = true;
            // For example, a null end gives default(DateTime) with Specified false, and a supplied
            // end sets both from it.
            node.__SluttdatoDiagnose = sluttdatoDiagnose.HasValue ? sluttdatoDiagnose.Value : new DateTime();
            node.__SluttdatoDiagnoseSpecified = sluttdatoDiagnose.HasValue ? true : false;

            // This expects InfoIPLOSrelevantInformasjon as the current target, as left by
            // AddInfoIPLOSrelevantInformasjonTarget.
            InfoIPLOSrelevantInformasjon target = GetTarget<InfoIPLOSrelevantInformasjon>();
            // InitCollection replaces a null field in place through the ref argument.
            CollectionHelper.InitCollection(ref target.__TidsperiodeDiagnoseCollection);
            target.__TidsperiodeDiagnoseCollection.Add(node);
			
            // The new period is pushed so that AddMedisinskDiagnose stores its diagnosis on this
            // period.
            PushTarget(node);
        }

        public void GetTidsperiodeDiagnose(out DateTime startdatoDiagnose, out DateTime? sluttdatoDiagnose)
        {
            // This expects a TidsperiodeDiagnose as the current target.
            TidsperiodeDiagnose target = GetTarget<TidsperiodeDiagnose>();

            // The start date is copied without checking its Specified marker.
            startdatoDiagnose = target.__StartdatoDiagnose;
            // The end date is reported as null whenever its Specified marker is off. This mirrors
            // the default placeholder written by AddTidsperiodeDiagnoseTarget.
            sluttdatoDiagnose = target.__SluttdatoDiagnoseSpecified == false ? (DateTime?)null : target.__SluttdatoDiagnose;
        }
        #endregion

        #region Innhold konsultasjon
        public void GetInnholdKonsultasjon(out string typeInnholdKonsultasjon, out string merknad)
        {
            // This expects a Konsultasjon as the current target, and its InnholdKonsultasjon must
            // exist.
            Konsultasjon target = GetTarget<Konsultasjon>();

            InnholdKonsultasjon node = target.__InnholdKonsultasjon;

            // Only the value of the content type is returned.
            typeInnholdKonsultasjon = GetCSValue(node.__TypeInnholdKonsultasjon);

            merknad = node.__Merknad;
        }

        /// <summary>
        /// This replaces any existing InnholdKonsultasjon. The type uses code list 9137.
        /// </summary>
        public void AddInnholdKonsultasjon(string typeInnholdKonsultasjon, string merknad)
        {
            // This expects a Konsultasjon as the current target.
            Konsultasjon target = GetTarget<Konsultasjon>();
            InnholdKonsultasjon node = new InnholdKonsultasjon();

            // The content type is encoded against list 9137.
            node.__TypeInnholdKonsultasjon = GetCS(MessageCodes.MessageCode.KithCode.code_9137_TypeInnholdKonsultasjonsmelding, typeInnholdKonsultasjon);
            node.__Merknad = merknad;

            // Assignment replaces any earlier content, and the cursor does not move.
            target.__InnholdKonsultasjon = node;
        }
        #endregion
    }
}
