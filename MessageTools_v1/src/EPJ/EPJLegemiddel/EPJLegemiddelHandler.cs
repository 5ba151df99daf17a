/*
 * Builds and reads an EPJ medication message whose root is a Legemidler object, either created
 * fresh or deserialized from a stream. A target stack inherited from EPJMessageHandler acts as a
 * cursor over the object tree. Target methods move the cursor onto existing children, Add...Target
 * methods create a child, attach it to the current target and push it, and the Get/Add property
 * methods read or write fields of whatever is on top of the stack. Callers must therefore target
 * the right parent before each Get or Add, since every one of them starts by fetching the current
 * target as a specific type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

using MessageCode = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MessageCodes.MessageCode;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel
{
    using Kith = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
    using EPJCommon = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.XmlClasses;
    using EPJLegemiddel = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses;
    using Namespaces = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Namespaces;

    /// <summary>
    /// Supplies the base handler with the root object, schema set, namespaces and schema location
    /// it needs to serialize, validate and deserialize this message type, and implements the
    /// medication-specific navigation and field access on top of it.
    /// </summary>
    public class EPJLegemiddelHandler : EPJMessageHandler, Interfaces.IEPJLegemiddelHandler
    {
        /// <summary>
        /// Root of the message tree; also the bottom element of the target stack after
        /// PushLegemidler, and the source of the component id returned as both KomponentId and
        /// MessageId.
        /// </summary>
        private EPJLegemiddel.Legemidler _legemidler;

        /// <summary>
        /// Starts an empty message: a new root with metadata set and a fresh GUID string as its
        /// component id, so the handler is immediately targeted at the root.
        /// </summary>
        public EPJLegemiddelHandler()
        {
            _legemidler = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses.Legemidler();
            _legemidler.setMetaData();
            _legemidler.__komponentID = Guid.NewGuid().ToString();
            // Without this push the stack would be empty and every GetTarget call below would find
            // nothing to work on.
            PushLegemidler();
        }

        /// <summary>
        /// Reads an existing message; verifySchema is passed straight to the base deserializer,
        /// which uses SchemaSet and the namespace properties below.
        /// </summary>
        public EPJLegemiddelHandler(Stream xmlStream, bool verifySchema)
        {
            _legemidler = DeserializeMessage<EPJLegemiddel.Legemidler>(xmlStream, verifySchema);
            // A null deserialization result surfaces here as MandatoryTagMissingException rather
            // than as a later null dereference.
            PushLegemidler();
        }

        /// <summary>
        /// Lets the base class serialize whatever root is current, including a root replaced by
        /// AddLegemidlerTarget.
        /// </summary>
        protected override object RootNode { get { return _legemidler; } }
        /// <summary>
        /// A new XmlSchemaSet is built on every read of this property.
        /// </summary>
        protected override XmlSchemaSet SchemaSet
        {
            get
            {
                XmlSchemaSet sc = new XmlSchemaSet();
                // The resource resolver is set before Add so that the schema and anything it
                // includes are resolved through XmlResourceResolver while the set is being filled.
                sc.XmlResolver = new XmlResourceResolver();
                sc.Add(Namespaces.EPJLegemiddel_2008_02_20.schema);

                return sc;
            }
        }
        /// <summary>
        /// Target namespace the root is serialized into; it matches the epj3 prefix declared in
        /// ExtraNamespaces.
        /// </summary>
        protected override string SerializeToNamespace
        {
            get { return "http://www.kith.no/xmlstds/epj/epj3/2008-02-20"; }
        }
        /// <summary>
        /// Returning null means no XSLT resource is tied to this message type.
        /// </summary>
        protected override string XsltResourceName() { return null; }
        protected override string SchemaLocation { get { return "EPJ-legemiddel-mv.xsd"; } }
        /// <summary>
        /// Prefix/namespace pairs for serialization, so the kith, m1, epj3 and fk1 prefixes can be
        /// declared on output; a new list is built on each call.
        /// </summary>
        protected override List<KeyValuePair<string, string>> ExtraNamespaces()
        {
            List<KeyValuePair<string, string>> extraNamespaces = new List<KeyValuePair<string, string>>();

            extraNamespaces.Add(new KeyValuePair<string, string>("kith", "http://www.kith.no/xmlstds"));
            extraNamespaces.Add(new KeyValuePair<string, string>("m1", "http://www.kith.no/xmlstds/epj/meta/2008-02-20"));
            extraNamespaces.Add(new KeyValuePair<string, string>("epj3", "http://www.kith.no/xmlstds/epj/epj3/2008-02-20"));
            extraNamespaces.Add(new KeyValuePair<string, string>("fk1", "http://www.kith.no/xmlstds/felleskomponent1"));
            return extraNamespaces;
        }

        /// <summary>
        /// Resets the cursor to the root alone: everything previously targeted is discarded, so
        /// after this call the only target is the Legemidler object.
        /// </summary>
        private void PushLegemidler()
        {
            TargetStack.Clear();
            // The null check comes after Clear, so a missing root leaves the stack empty as well
            // as throwing.
            if (_legemidler == null) throw new MandatoryTagMissingException("Legemidler");
            this.TargetStack.Push(this._legemidler);
        }





        #region Messagetools Interfaces


        #region Targeting

        /// <summary>
        /// Public way to return to the root from any depth, for example before starting a new
        /// Legemiddelinfo.
        /// </summary>
        public void TargetLegemidler()
        {
            PushLegemidler();
        }

        /// <summary>
        /// Requires the current target to implement the single-parent interface; the cast fails
        /// otherwise. The result of PushTarget for that child is returned as is.
        /// </summary>
        public bool TargetLegemiddelinfo()
        {
            EPJLegemiddel.ILegemiddelinfoSingleParent o = (EPJLegemiddel.ILegemiddelinfoSingleParent)GetTarget<EPJLegemiddel.ILegemiddelinfoSingleParent>();
            return PushTarget(o.Legemiddelinfo);
        }

        /// <summary>
        /// If the cursor is still on the previous Legemiddelinfo it is popped first, so the parent
        /// collection, not the child, is the target when the next entry is looked up.
        /// </summary>
        public bool TargetNextLegemiddelinfo()
        {
            StepOutIfCurrentTargetTypeOf<EPJLegemiddel.Legemiddelinfo>();

            EPJLegemiddel.ILegemiddelinfoCollectionParent o = (EPJLegemiddel.ILegemiddelinfoCollectionParent)GetTarget<EPJLegemiddel.ILegemiddelinfoCollectionParent>();
            // The parent's enumerator is copied into a local and passed by ref to TargetNext
            // together with the collection.
            System.Collections.IEnumerator enumerator = o.LegemiddelinfoEnum;
            return TargetNext(o.LegemiddelinfoCollection, ref enumerator);
        }

        public bool TargetLegemidlerAdministrertVedOverforing()
        {
            EPJLegemiddel.ILegemidlerAdministrertVedOverforingSingleParent o = (EPJLegemiddel.ILegemidlerAdministrertVedOverforingSingleParent)GetTarget<EPJLegemiddel.ILegemidlerAdministrertVedOverforingSingleParent>();
            return PushTarget(o.LegemidlerAdministrertVedOverforing);
        }

        /// <summary>
        /// Same stepping pattern as TargetNextLegemiddelinfo, applied to the
        /// LegemidlerAdministrertVedOverforing collection of the current parent.
        /// </summary>
        public bool TargetNextLegemidlerAdministrertVedOverforing()
        {
            StepOutIfCurrentTargetTypeOf<EPJLegemiddel.LegemidlerAdministrertVedOverforing>();

            EPJLegemiddel.ILegemidlerAdministrertVedOverforingCollectionParent o = (EPJLegemiddel.ILegemidlerAdministrertVedOverforingCollectionParent)GetTarget<EPJLegemiddel.ILegemidlerAdministrertVedOverforingCollectionParent>();
            System.Collections.IEnumerator enumerator = o.LegemidlerAdministrertVedOverforingEnum;
            return TargetNext(o.LegemidlerAdministrertVedOverforingCollection, ref enumerator);
        }

        /// <summary>
        /// Requires a Legemiddelinfo as current target; unlike the bool-returning Target methods,
        /// an absent ForenkletForskrivning is treated as an error.
        /// </summary>
        public void TargetForenkletForskrivning()
        {
            EPJLegemiddel.Legemiddelinfo i = GetTarget<EPJLegemiddel.Legemiddelinfo>();
            if (i.__ForenkletForskrivning == null) throw new MandatoryTagMissingException("ForenkletForskrivning");
            PushTarget(i.__ForenkletForskrivning);
        }

        /// <summary>
        /// Needs a LegemidlerAdministrertVedOverforing as current target; its own stored enumerator
        /// is advanced by ref, so repeated calls walk the collection entry by entry.
        /// </summary>
        public bool TargetNextAdmAvHelsepersonell()
        {
            EPJLegemiddel.LegemidlerAdministrertVedOverforing c = GetTarget<EPJLegemiddel.LegemidlerAdministrertVedOverforing>();
            return TargetNext(c.__AdmAvHelsepersonellCollection, ref c.AdmAvHelsepersonellEnumerator);
        }

        public bool TargetNextEgenadministrering()
        {
            EPJLegemiddel.LegemidlerAdministrertVedOverforing c = GetTarget<EPJLegemiddel.LegemidlerAdministrertVedOverforing>();
            return TargetNext(c.__EgenadministreringCollection, ref c.EgenadministreringEnumerator);
        }

        #endregion


        #region Add new elements in structure of XML class

        /// <summary>
        /// Replaces the whole root with a new empty Legemidler and resets the cursor to it; any
        /// earlier content of this handler is dropped. Returns the new GUID component id.
        /// </summary>
        public string AddLegemidlerTarget()
        {
            _legemidler = new EPJLegemiddel.Legemidler();
            _legemidler.setMetaData();
            _legemidler.__komponentID = System.Guid.NewGuid().ToString();
            TargetLegemidler();
            return _legemidler.__komponentID;
        }

        /// <summary>
        /// The new Legemiddelinfo is appended to the current target's collection and becomes the
        /// target, so following Add calls such as AddForskrivningsinfo fill it in.
        /// </summary>
        public string AddLegemiddelinfoTarget()
        {
            EPJLegemiddel.ILegemiddelinfoCollectionParent target = (EPJLegemiddel.ILegemiddelinfoCollectionParent)GetTarget<EPJLegemiddel.ILegemiddelinfoCollectionParent>();
            EPJLegemiddel.Legemiddelinfo l = new EPJLegemiddel.Legemiddelinfo();
            l.setMetaData();
            l.__komponentID = System.Guid.NewGuid().ToString();
            // The collection is created lazily, so the first call on a fresh parent works; two
            // calls yield two entries in insertion order.
            if (target.LegemiddelinfoCollection == null) target.LegemiddelinfoCollection = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses.LegemiddelinfoCollection();
            target.LegemiddelinfoCollection.Add(l);

            PushTarget(l);
            return l.__komponentID;
        }

        /// <summary>
        /// Stepping out first lets this be called repeatedly while a previously added entry is
        /// still targeted; the new entry then goes to that entry's parent.
        /// </summary>
        public string AddLegemidlerAdministrertVedOverforingTarget()
        {
            StepOutIfCurrentTargetTypeOf<EPJLegemiddel.LegemidlerAdministrertVedOverforing>();
            object target = GetTarget();

            EPJLegemiddel.LegemidlerAdministrertVedOverforing l = new EPJLegemiddel.LegemidlerAdministrertVedOverforing();
            l.setMetaData();
            l.__komponentID = System.Guid.NewGuid().ToString();

            // The parent may hold this element either singly or as a collection; a single-parent
            // slot is overwritten by each call, while a collection parent accumulates entries.
            EPJLegemiddel.ILegemidlerAdministrertVedOverforingSingleParent singlePar = target as EPJLegemiddel.ILegemidlerAdministrertVedOverforingSingleParent;
            EPJLegemiddel.ILegemidlerAdministrertVedOverforingCollectionParent collectionPar = target as EPJLegemiddel.ILegemidlerAdministrertVedOverforingCollectionParent;

            if (singlePar != null)
            {
                singlePar.LegemidlerAdministrertVedOverforing = l;
            }
            else if (collectionPar != null)
            {
                if (collectionPar.LegemidlerAdministrertVedOverforingCollection == null) collectionPar.LegemidlerAdministrertVedOverforingCollection = new System.Collections.ArrayList();
                collectionPar.LegemidlerAdministrertVedOverforingCollection.Add(l);
            }
            else
            {
                // Reached when the current target implements neither parent interface, so nothing
                // is attached and nothing is pushed.
                throw new MandatoryTagMissingException("LegemidlerAdministrertVedOverforing parent");
            }

            PushTarget(l);
            return l.__komponentID;
        }

        #endregion


        #region Get or Set properties in current targeted object

        /// <summary>
        /// Reports which kinds of entries exist by collection presence alone. Because the Add
        /// methods create collections lazily, after only AddEgenadministreringTarget calls the
        /// result is false for healthcare-personnel and true for self-administration.
        /// </summary>
        public void GetLegemidlerAdministrertVedOverforing(out bool isAdmAvHelsepersonell, out bool isEgenadministrering)
        {
            EPJLegemiddel.LegemidlerAdministrertVedOverforing i = GetTarget<EPJLegemiddel.LegemidlerAdministrertVedOverforing>();
            isAdmAvHelsepersonell = (i.__AdmAvHelsepersonellCollection != null);
            isEgenadministrering = (i.__EgenadministreringCollection != null);
        }

        /// <summary>
        /// All outputs are set to null or false first so they hold defined values when no
        /// Forskrivningsinfo is present and false is returned.
        /// </summary>
        public bool GetForskrivningsinfo(out string bruksomradeTekst, out string dosVeiledEnkel, out string nr, out string navn, out string generiskNavn, out string atc, out string legemiddelform, out string styrkeValue, out string styrkeUnit, out string bruk, out DateTime? doseringStarttidspunkt, out DateTime? doseringSluttidspunkt, out bool skalIkkeTasSammenMedAnnetLegemiddel)
        {
            skalIkkeTasSammenMedAnnetLegemiddel = false;
            doseringSluttidspunkt = null;
            doseringStarttidspunkt = null;
            bruk = null;
            styrkeUnit = null;
            styrkeValue = null;
            legemiddelform = null;
            atc = null;
            generiskNavn = null;
            navn = null;
            nr = null;
            dosVeiledEnkel = null;
            bruksomradeTekst = null;

            // Any target implementing IForskrivningsinfoParent works here; which object types
            // implement it is defined by those types.
            EPJLegemiddel.IForskrivningsinfoParent c = GetTarget<EPJLegemiddel.IForskrivningsinfoParent>();
            EPJLegemiddel.Forskrivningsinfo f = c.Forskrivningsinfo;
            if (f == null) return false;

            bruksomradeTekst = f.__BruksomradeTekst;
            dosVeiledEnkel = f.__DosVeiledEnkel;
            nr = f.__Nr;
            navn = f.__Navn;
            generiskNavn = f.__GeneriskNavn;
            atc = GetCSValue(f.__Atc);
            legemiddelform = GetCSValue(f.__Legemiddelform);
            // The quantity's unit comes back through the out parameter, so styrkeValue and
            // styrkeUnit are read as a pair from the same element.
            styrkeValue = GetPQValue(f.__Styrke, out styrkeUnit);
            bruk = GetCSValue(f.__Bruk);
            doseringStarttidspunkt = GetTSValue(f.__DoseringStarttidspunkt);
            doseringSluttidspunkt = GetTSValue(f.__DoseringSluttidspunkt);
            skalIkkeTasSammenMedAnnetLegemiddel = f.__SkalIkkeTasSammenMedAnnetLegemiddel;

            return true;
        }

        /// <summary>
        /// Builds a new Forskrivningsinfo and sets it on the current target, replacing any existing
        /// one; the cursor does not move.
        /// </summary>
        public void AddForskrivningsinfo(string bruksomradeTekst, string dosVeiledEnkel, string nr, string navn, string generiskNavn, string atcKode, string atcDN, string legemiddelform, string styrkeValue, string styrkeUnit, string bruk, DateTime? doseringStarttidspunkt, DateTime? doseringSluttidspunkt, bool skalIkkeTasSammenMedAnnetLegemiddel)
        {
            EPJLegemiddel.IForskrivningsinfoParent c = GetTarget<EPJLegemiddel.IForskrivningsinfoParent>();
            EPJLegemiddel.Forskrivningsinfo f = new EPJLegemiddel.Forskrivningsinfo();

            f.__BruksomradeTekst = bruksomradeTekst;
            f.__DosVeiledEnkel = dosVeiledEnkel;
            f.__Nr = nr;
            f.__Navn = navn;
            f.__GeneriskNavn = generiskNavn;
            // The ATC element is created only when a code is given; atcDN on its own is ignored.
            if (atcKode != null)
            {
                f.__Atc = new Kith.CS();
                f.__Atc.__V = atcKode;
                f.__Atc.__DN = atcDN;
            }
            // These coded values are tied to fixed KITH code systems, so callers pass only the
            // value and the system is chosen here.
            f.__Legemiddelform = GetCS(MessageCode.KithCode.code_9078_Legemiddelform, legemiddelform);
            f.__Styrke = GetPQ(styrkeValue, MessageCode.KithCode.code_9090_Benevning_for_legemidlers_styrke, styrkeUnit);
            f.__Bruk = GetCS(MessageCode.KithCode.code_9101_Legemiddel_bruksomraade, bruk);
            f.__DoseringStarttidspunkt = GetTS(doseringStarttidspunkt);
            f.__DoseringSluttidspunkt = GetTS(doseringSluttidspunkt);
            f.SkalIkkeTasSammenMedAnnetLegemiddel = skalIkkeTasSammenMedAnnetLegemiddel;

            c.Forskrivningsinfo = f;
        }

        /// <summary>
        /// Reads the element pushed by TargetForenkletForskrivning or
        /// AddForenkletForskrivningTarget; it must be the current target.
        /// </summary>
        public void GetForenkletForskrivning(out string statusTilForskrivningen, out string inngaarIMultidose, out string reseptId, out string merknad)
        {
            EPJLegemiddel.ForenkletForskrivning i = GetTarget<EPJLegemiddel.ForenkletForskrivning>();
            statusTilForskrivningen = GetCSValue(i.__StatusTilForskrivningen);
            inngaarIMultidose = GetCSValue(i.__InngaarIMultidose);
            reseptId = i.__ReseptId;
            merknad = i.__Merknad;
        }

        /// <summary>
        /// Requires a Legemiddelinfo as current target; any existing ForenkletForskrivning on it is
        /// overwritten.
        /// </summary>
        public void AddForenkletForskrivningTarget(string statusTilForskrivningen, string inngaarIMultidose, string reseptId, string merknad)
        {
            EPJLegemiddel.Legemiddelinfo l = GetTarget<EPJLegemiddel.Legemiddelinfo>();
            EPJLegemiddel.ForenkletForskrivning f = new EPJLegemiddel.ForenkletForskrivning();

            f.__StatusTilForskrivningen = GetCS(MessageCode.KithCode.code_9104_Status_til_forskrivning, statusTilForskrivningen);
            f.__InngaarIMultidose = GetCS(MessageCode.KithCode.code_9103_Multidose, inngaarIMultidose);
            f.__ReseptId = reseptId;
            f.__Merknad = merknad;

            l.__ForenkletForskrivning = f;

            // The new element becomes the target, so GetForenkletForskrivning can be called right
            // after without further targeting.
            PushTarget(f);
        }

        /// <summary>
        /// Requires an AdmAvHelsepersonell as current target, e.g. after
        /// TargetNextAdmAvHelsepersonell.
        /// </summary>
        public void GetAdmAvHelsepersonell(out string admEnkeltdoseValue, out string admEnkeltdoseUnit, out DateTime admStart, out DateTime? admSlutt, out string admStatus)
        {
            EPJLegemiddel.AdmAvHelsepersonell i = GetTarget<EPJLegemiddel.AdmAvHelsepersonell>();
            admEnkeltdoseValue = GetPQValue(i.__AdmEnkeltdose, out admEnkeltdoseUnit);
            // admStart is non-nullable, so the stored start time must be present: Value on an
            // empty Nullable throws InvalidOperationException.
            admStart = GetTSValue(i.__AdmStart).Value;
            admSlutt = GetTSValue(i.__AdmSlutt);
            admStatus = GetCSValue(i.__AdmStatus);
        }

        /// <summary>
        /// The new entry is appended to the target's collection and pushed, so
        /// AddAdministrertLegemiddel can follow directly.
        /// </summary>
        public void AddAdmAvHelsepersonellTarget(string admEnkeltdoseValue, string admEnkeltdoseUnit, DateTime admStart, DateTime? admSlutt, string admStatus)
        {
            EPJLegemiddel.LegemidlerAdministrertVedOverforing l = GetTarget<EPJLegemiddel.LegemidlerAdministrertVedOverforing>();
            EPJLegemiddel.AdmAvHelsepersonell a = new EPJLegemiddel.AdmAvHelsepersonell();

            a.__AdmEnkeltdose = GetPQ(admEnkeltdoseValue, MessageCode.KithCode.code_9090_Benevning_for_legemidlers_styrke, admEnkeltdoseUnit);
            a.__AdmStart = GetTS(admStart);
            a.__AdmSlutt = GetTS(admSlutt);
            a.__AdmStatus = GetCS(MessageCode.KithCode.code_9083_AdministrasjonsstatusForskrevetLegemiddel, admStatus);

            // Lazily created collection; its existence is what
            // GetLegemidlerAdministrertVedOverforing reports.
            if (l.__AdmAvHelsepersonellCollection == null) l.__AdmAvHelsepersonellCollection = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses.AdmAvHelsepersonellCollection();
            l.__AdmAvHelsepersonellCollection.Add(a);

            PushTarget(a);
        }

        /// <summary>
        /// Same contract as GetAdmAvHelsepersonell without a status; the start time must be present
        /// for the same reason.
        /// </summary>
        public void GetEgenadministrering(out string admEnkeltdoseValue, out string admEnkeltdoseUnit, out DateTime admStart, out DateTime? admSlutt)
        {
            EPJLegemiddel.Egenadministrering i = GetTarget<EPJLegemiddel.Egenadministrering>();
            admEnkeltdoseValue = GetPQValue(i.__AdmEnkeltdose, out admEnkeltdoseUnit);
            admStart = GetTSValue(i.__AdmStart).Value;
            admSlutt = GetTSValue(i.__AdmSlutt);
        }

        /// <summary>
        /// Mirrors AddAdmAvHelsepersonellTarget, using the same strength-unit code system for the
        /// single dose.
        /// </summary>
        public void AddEgenadministreringTarget(string admEnkeltdoseValue, string admEnkeltdoseUnit, DateTime admStart, DateTime? admSlutt)
        {
            EPJLegemiddel.LegemidlerAdministrertVedOverforing l = GetTarget<EPJLegemiddel.LegemidlerAdministrertVedOverforing>();
            EPJLegemiddel.Egenadministrering e = new EPJLegemiddel.Egenadministrering();

            e.__AdmEnkeltdose = GetPQ(admEnkeltdoseValue, MessageCode.KithCode.code_9090_Benevning_for_legemidlers_styrke, admEnkeltdoseUnit);
            e.__AdmStart = GetTS(admStart);
            e.__AdmSlutt = GetTS(admSlutt);

            if (l.__EgenadministreringCollection == null) l.__EgenadministreringCollection = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses.EgenadministreringCollection();
            l.__EgenadministreringCollection.Add(e);

            PushTarget(e);
        }

        /// <summary>
        /// Returns false with kvantum null when the current AdmAvHelsepersonell has no
        /// AdministrertLegemiddel.
        /// </summary>
        public bool GetAdministrertLegemiddel(out string kvantum)
        {
            kvantum = null;
            EPJLegemiddel.AdmAvHelsepersonell i = GetTarget<EPJLegemiddel.AdmAvHelsepersonell>();
            EPJLegemiddel.AdministrertLegemiddel l = i.__AdministrertLegemiddel;
            if (l == null) return false;

            kvantum = l.__Kvantum;

            return true;
        }

        /// <summary>
        /// Sets, and so replaces, the single AdministrertLegemiddel on the current
        /// AdmAvHelsepersonell; the cursor is unchanged.
        /// </summary>
        public void AddAdministrertLegemiddel(string kvantum)
        {
            EPJLegemiddel.AdmAvHelsepersonell a = GetTarget<EPJLegemiddel.AdmAvHelsepersonell>();
            EPJLegemiddel.AdministrertLegemiddel l = new EPJLegemiddel.AdministrertLegemiddel();

            l.__Kvantum = kvantum;
            a.__AdministrertLegemiddel = l;
        }

        /// <summary>
        /// Steps through UtlevertLegemiddel entries of the current Egenadministrering; a false
        /// result means no further entry was returned, and the out value stays null.
        /// </summary>
        public bool GetNextUtlevertLegemiddel(out string AntEnkeltdoser)
        {
            AntEnkeltdoser = null;
            EPJLegemiddel.Egenadministrering e = GetTarget<EPJLegemiddel.Egenadministrering>();
            // A local copy of the stored enumerator is passed by ref to GetNext together with the
            // collection.
            IEnumerator enumerator = e.UtlevertLegemiddelEnumerator;
            EPJLegemiddel.UtlevertLegemiddel u = GetNext<EPJLegemiddel.UtlevertLegemiddel>(e.__UtlevertLegemiddelCollection, ref enumerator);
            if (u != null)
            {
                AntEnkeltdoser = u.__AntEnkeltdoser;
            }

            return (u != null);
        }

        /// <summary>
        /// Appends without moving the cursor, so several calls in a row add several entries to the
        /// same Egenadministrering.
        /// </summary>
        public void AddNextUtlevertLegemiddel(string AntEnkeltdoser)
        {
            EPJLegemiddel.Egenadministrering a = GetTarget<EPJLegemiddel.Egenadministrering>();
            EPJLegemiddel.UtlevertLegemiddel u = new EPJLegemiddel.UtlevertLegemiddel();
            u.__AntEnkeltdoser = AntEnkeltdoser;

            if (a.__UtlevertLegemiddelCollection == null) a.__UtlevertLegemiddelCollection = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses.UtlevertLegemiddelCollection();
            a.__UtlevertLegemiddelCollection.Add(u);
        }

        #endregion


        #region IEPJMessage Members

        /// <summary>
        /// These read the current root, so after AddLegemidlerTarget they report the new root's
        /// values.
        /// </summary>
        public EPJCommon.basiskomponenttype Basiskomponenttype { get { return _legemidler.basiskomponenttype; } }
        public string Komponenttype { get { return _legemidler.__komponenttype; } }
        public EPJCommon.informasjonskategori Informasjonskategori { get { return _legemidler.informasjonskategori; } }
        public string KomponentId { get { return _legemidler.__komponentID; } }

        #endregion


        #region IMessage Members

        /// <summary>
        /// Fixed type and version identify this handler's messages; MessageId reuses the root's
        /// component id.
        /// </summary>
        public MessageType MessageType { get { return MessageType.EPJLEGEMIDDEL; } }
        public MessageVersion MessageVersion { get { return MessageVersion.v10; } }
        public string MessageId { get { return _legemidler.__komponentID; } }

        /// <summary>
        /// Validation is done by serializing with the flag set to true; any error surfaces from
        /// that serialization.
        /// </summary>
        public void Validate() { SerializeMessage(true); }

        #endregion



        #endregion


    }
}
