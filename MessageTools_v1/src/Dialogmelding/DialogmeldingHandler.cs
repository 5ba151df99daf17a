/*
 * Builds and reads dialog messages by moving a cursor over an object tree that is serialized to
 * and from XML. The constructors either create an empty root or deserialize one from a stream, and
 * then push it onto TargetStack. Each Add…Target method creates an element, attaches it under the
 * current root or note, and pushes it so that later Add or Get calls act on it. The TargetNext…
 * methods walk collections with enumerators that persist between calls. The Get… methods copy the
 * current target's values into out parameters. The overrides give the base class the schema,
 * namespace, prefixes and XSLT resource name it uses.
 */
using System;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml;
using System.IO;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Dialogmelding.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using System.Collections;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MessageCodes;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Dialogmelding.Interfaces;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Dialogmelding
{
    public class DialogmeldingHandler : MessageHandler, IDialogmeldingHandler
    {
        #region Fields
        /// <summary>
        /// Root object of the message, set by either constructor; every method that pushes the root
        /// pushes this same instance.
        /// </summary>
        private XmlClasses.Dialogmelding _dialogmelding;
        /// <summary>
        /// Kept between calls and passed by ref to TargetNext so a walk over the root's note
        /// collection resumes where the previous call stopped.
        /// </summary>
        IEnumerator _enumNotat;
        /// <summary>
        /// Same role as _enumNotat, but for requests that sit directly under the root;
        /// TargetNextForesporsel uses it only when no note is the current target.
        /// </summary>
        IEnumerator _enumForesporsel;
        /// <summary>
        /// The note whose request TargetNextForesporsel handed out last, so the next call on it
        /// ends the walk.
        /// </summary>
        Notat _foresporselNotat;
        #endregion

        #region Overrides
        protected override object RootNode
        {
            get { return _dialogmelding; }
        }

        /// <summary>
        /// Builds a new schema set on every read; the XmlResourceResolver is attached before Add so
        /// that any imports the schema references are resolved through it.
        /// </summary>
        protected override System.Xml.Schema.XmlSchemaSet SchemaSet
        {
            get
            {
                XmlSchemaSet schemaSet = new XmlSchemaSet();
                schemaSet.XmlResolver = new XmlResourceResolver();
                schemaSet.Add(Namespaces.Dialogmelding_2006_10_11.schema);
                return schemaSet;
            }
        }

        /// <summary>
        /// Always throws, as does PreviewStream below.
        /// </summary>
        public override string Preview()
        {
            throw new Exception("The preview function should be called on MsgHead, not the Dialogmelding message");
        }

        public override MemoryStream PreviewStream()
        {
            throw new Exception("The preview function should be called on MsgHead, not the Dialogmelding message");
        }
        #endregion

        #region Constructors
        public DialogmeldingHandler()
        {
            _dialogmelding = new XmlClasses.Dialogmelding();
            PushDialogmelding();
        }

        public DialogmeldingHandler(Stream xmlStream, bool verifySchema)
        {
            _dialogmelding = DeserializeMessage<XmlClasses.Dialogmelding>(xmlStream, verifySchema);
            PushDialogmelding();
        }
        #endregion

        #region IMessage Members
        /// <summary>
        /// Runs no checks; the only schema checking here is the verifySchema flag the stream
        /// constructor passes to DeserializeMessage.
        /// </summary>
        public void Validate()
        {
        }

        public MessageType MessageType
        {
            get { return MessageType.DIALOGMELDING; }
        }

        public MessageVersion MessageVersion
        {
            get { return MessageVersion.v12; }
        }
        #endregion

        #region Implementation overrides
        protected override string SerializeToNamespace
        {
            get { return "http://www.kith.no/xmlstds/dialog/2006-10-11"; }
        }

        protected override string XsltResourceName()
        {
            return "Dialog2html.xsl";
        }

        protected override string SchemaLocation
        {
            get { return "dialogmelding.xsd"; }
        }

        /// <summary>
        /// Returns a fresh list of prefix/URI pairs on each call, two entries here.
        /// </summary>
        protected override System.Collections.Generic.List<KeyValuePair<string, string>> ExtraNamespaces()
        {
            List<KeyValuePair<string, string>> namespaces = new List<KeyValuePair<string, string>>();
            namespaces.Add(new KeyValuePair<string, string>("kith", "http://www.kith.no/xmlstds"));
            namespaces.Add(new KeyValuePair<string, string>("fk1", "http://www.kith.no/xmlstds/felleskomponent1"));
            return namespaces;
        }
        #endregion

        #region Public and protected methods
        /// <summary>
        /// Throws MandatoryTagMissingException when there is no root; otherwise it pushes the root
        /// and returns it. Many methods call this first so that their lookups and pushes start from
        /// the root.
        /// </summary>
        protected XmlClasses.Dialogmelding PushDialogmelding()
        {
            if (_dialogmelding == null) throw new MandatoryTagMissingException("Dialogmelding");
            TargetStack.Push(_dialogmelding);
            return _dialogmelding;
        }

        /// <summary>
        /// Reads from whichever Dialogmelding GetTarget returns; the code value and its code system
        /// come out of the same CV.
        /// </summary>
        public void GetDialogmelding(out string sakstypeKodet, out string sakstypeKodeverk, out string sakstype)
        {
            XmlClasses.Dialogmelding dialogMelding = GetTarget<XmlClasses.Dialogmelding>();
            sakstypeKodet = GetCVValue(dialogMelding.__SakstypeKodet);
            sakstypeKodeverk = GetCVKodeverk(dialogMelding.__SakstypeKodet);
            sakstype = dialogMelding.__Sakstype;
        }

        public void CreateDialogmelding(string sakstypeKodet, string sakstypeKodeverk, string sakstype)
        {
            // Keeps the existing root and overwrites its case type fields, so notes or requests
            // added earlier stay in place.
            if (_dialogmelding == null) _dialogmelding = new XmlClasses.Dialogmelding();
            _dialogmelding.__SakstypeKodet = GetCV(sakstypeKodeverk, sakstypeKodet);
            _dialogmelding.__Sakstype = sakstype;
            PushDialogmelding(); 
        }

        public void GetForesporsel(out string typeForesp, out string typeForespKodeverk, out string sporsmaal, out string formaal, out string begrunnelse, out string hastegrad, out DateTime? fraDato, out DateTime? tilDato, out string typeJournalinfo, out string dokIdForesp)
        {
            // The dates start as null and stay null unless the element's Specified flag is set,
            // even though the fields themselves always hold a DateTime.
            tilDato = null;
            fraDato = null;

            Foresporsel foresporsel = GetTarget<Foresporsel>();
            typeForesp = GetCVValue(foresporsel.__TypeForesp);
            typeForespKodeverk = GetCVKodeverk(foresporsel.__TypeForesp);
            sporsmaal = foresporsel.__Sporsmal;
            formaal = GetCVValue(foresporsel.__Formal);
            begrunnelse = foresporsel.__Begrunnelse;
            // Hastegrad is a CS, so only its value comes back; no code system is returned for it,
            // and none for formaal or typeJournalinfo either.
            hastegrad = GetCSValue(foresporsel.__Hastegrad);

            if (foresporsel.__FraDatoSpecified)
                fraDato = foresporsel.__FraDato;
            if (foresporsel.__TilDatoSpecified)
                tilDato = foresporsel.__TilDato;

            typeJournalinfo = GetCVValue(foresporsel.__TypeJournalinfo);
            dokIdForesp = foresporsel.__DokIdForesp;
        }

        public void AddForesporselTarget(string typeForesp, string typeForespKodeverk, string sporsmaal, string formaal, string begrunnelse, string hastegrad, DateTime? fraDato, DateTime? tilDato, string typeJournalinfo, string dokIdForesp)
        {
            Foresporsel foresporsel = new Foresporsel();
            foresporsel.__TypeForesp = GetCV(typeForespKodeverk, typeForesp);
            foresporsel.__Sporsmal = sporsmaal;
            // Only TypeForesp takes its code system from the caller; Formål, Hastegrad and
            // TypeJournalinfo are bound to the fixed code systems 9068, 9067 and 9066.
            foresporsel.__Formal = GetCV(MessageCode.KithCode.code_9068_FormalMedForesporselOmInformasjonFraEPJ, formaal);
            foresporsel.__Begrunnelse = begrunnelse;
            foresporsel.__Hastegrad = GetCS(MessageCode.KithCode.code_9067_HastegradForASvarePaForesporsel, hastegrad);
            // The FraDato and TilDato setters also set their Specified flags, so a null argument
            // leaves the flag false and the date element is omitted.
            if (fraDato != null) foresporsel.FraDato = GetDateTime(fraDato.Value);
            if (tilDato != null) foresporsel.TilDato = GetDateTime(tilDato.Value);
            foresporsel.__TypeJournalinfo = GetCV(MessageCode.KithCode.code_9066_KategoriIJournalInformasjon, typeJournalinfo);
            foresporsel.__DokIdForesp = dokIdForesp;

            // When a note is the current target, the request becomes that note's single request
            // and replaces any earlier one. Otherwise the root is pushed and the request is
            // appended to the root's collection, which is created on first use.
            Notat notat = GetNonMandatoryTarget<Notat>();
            if (notat == null)
            {
                XmlClasses.Dialogmelding dialogmelding = PushDialogmelding();
                if (dialogmelding.__ForesporselCollection == null)
                    dialogmelding.__ForesporselCollection = new ForesporselCollection();
                dialogmelding.__ForesporselCollection.Add(foresporsel);
            }
            else
                notat.__Foresporsel = foresporsel;
            // Pushed so that a following AddRollerRelatertNotatTarget attaches roles to this
            // request.
            PushTarget(foresporsel);
        }

        /// <summary>
        /// hcp and person report only whether those child elements are present; their contents are
        /// not read here.
        /// </summary>
        public void GetRollerRelatertNotat(out string rolleNotat, out string rolleToPatient, out string rolleToPatientKodeverk, out bool hcp, out bool person)
        {
            person = false;
            hcp = false;

            RollerRelatertNotat rollerRelatertNotat = GetTarget<RollerRelatertNotat>();
            rolleNotat = GetCVValue(rollerRelatertNotat.__RolleNotat);
            rolleToPatient = GetCVValue(rollerRelatertNotat.__RoleToPatient);
            rolleToPatientKodeverk = GetCVKodeverk(rollerRelatertNotat.__RoleToPatient);
            if (rollerRelatertNotat.__HealthcareProfessional != null)
                hcp = true;
            if (rollerRelatertNotat.__Person != null)
                person = true;
        }

        public void AddRollerRelatertNotatTarget(string rolleNotat, string rolleToPatient, string rolleToPatientKodeverk)
        {
            // The parent is the current target of any type that implements the interface, for
            // example a Foresporsel pushed by AddForesporselTarget; its collection is created on
            // first use.
            IRollerRelatertNotatCollectionParent rollerRelatertNotatCollectionParent = GetTarget<IRollerRelatertNotatCollectionParent>();
            if (rollerRelatertNotatCollectionParent.RollerRelatertNotatCollection == null)
                rollerRelatertNotatCollectionParent.RollerRelatertNotatCollection = new RollerRelatertNotatCollection();
            RollerRelatertNotatCollection rollerRelatertNotatCollection = rollerRelatertNotatCollectionParent.RollerRelatertNotatCollection;

            RollerRelatertNotat rollerRelatertNotat;
            rollerRelatertNotat = new RollerRelatertNotat();
            rollerRelatertNotat.__RolleNotat = GetCV(MessageCode.KithCode.code_9057_RollerRelatertTilProduksjonAvNotat, rolleNotat);
            rollerRelatertNotat.__RoleToPatient = GetCV(rolleToPatientKodeverk, rolleToPatient);

            rollerRelatertNotatCollection.Add(rollerRelatertNotat);
            // Pushing the role makes it the current target; TargetNextRollerRelatertNotat steps
            // out of it before looking for the parent again.
            PushTarget(rollerRelatertNotat);
        }

        public void GetNotat(out string temaKodet, out string temaKodetKodeverk, out string tema, out string tekstNotatInnhold, out string merknad, out string dokIdNotat, out DateTime? datoNotat)
        {
            // datoNotat stays null unless DatoNotat was marked as specified, whether by
            // deserialization or by AddNotatTarget.
            datoNotat = null;
            tekstNotatInnhold = null;
            Notat notat = GetTarget<Notat>();
            temaKodet = GetCVValue(notat.__TemaKodet);
            temaKodetKodeverk = GetCVKodeverk(notat.__TemaKodet);
            tema = notat.__Tema;
            if (notat.__TekstNotatInnhold != null) tekstNotatInnhold = notat.__TekstNotatInnhold;
            merknad = notat.__Merknad;
            dokIdNotat = notat.__DokIdNotat;
            if (notat.__DatoNotatSpecified) datoNotat = notat.__DatoNotat;
        }

        public void AddNotatTarget(string temaKodet, string temaKodetKodeverk, string tema, string tekstNotatInnhold, string merknad, string dokIdNotat, DateTime? datoNotat)
        {
            Notat notat = new Notat();
            notat.__TemaKodet = GetCV(temaKodetKodeverk, temaKodet);
            notat.__Tema = tema;
            notat.__TekstNotatInnhold = tekstNotatInnhold;
            notat.__Merknad = merknad;
            notat.__DokIdNotat = dokIdNotat;
            // The Specified flag is set explicitly so that the date element is serialized; a null
            // date leaves it false.
            if (datoNotat != null)
            {
                notat.DatoNotat = GetDateTime(datoNotat.Value);
                notat.__DatoNotatSpecified = true;
            }
            
            // Notes always go under the root, which is pushed first, and the new note is pushed on
            // top of it.
            XmlClasses.Dialogmelding dialogmelding = PushDialogmelding();
            if (dialogmelding.__NotatCollection == null)
                dialogmelding.__NotatCollection = new NotatCollection();
            dialogmelding.__NotatCollection.Add(notat);
            PushTarget(notat);
        }

        public bool TargetNextForesporsel()
        {
            // Inside a Notat there is at most one request, so this returns true once for that
            // note's request and false on the following call.
            if (_foresporselNotat != null && GetTarget() == _foresporselNotat.__Foresporsel)
                StepOut();
            // Checked after the possible StepOut, so when a note's request was current the lookup
            // now finds that note again.
            Notat notat = GetNonMandatoryTarget<Notat>();
            if (notat != null)
            {
                //Foresporsel tag som er direckte under notat
                if (notat.__Foresporsel == null)
                    return false;
                // Example: a note with one request. The first call records the note, pushes its
                // request and returns true. The second call steps out of the request, finds the
                // same note here, clears the field and returns false, so the note's request is
                // visited exactly once.
                if (_foresporselNotat == notat)
                {
                    _foresporselNotat = null;
                    return false;
                }
                _foresporselNotat = notat;
                PushTarget(notat.__Foresporsel); 
                return true;
            }
            // With no current note, the walk runs over the root's own requests through the shared
            // _enumForesporsel.
            XmlClasses.Dialogmelding dialogmelding = PushDialogmelding();
            return TargetNext(dialogmelding.__ForesporselCollection, ref _enumForesporsel);
        }

        public bool TargetNextNotat()
        {
            // The root is pushed on every call before TargetNext advances _enumNotat over the
            // root's notes.
            XmlClasses.Dialogmelding dialogmelding = PushDialogmelding();
            return TargetNext(dialogmelding.__NotatCollection, ref _enumNotat);
        }

        public bool TargetNextRollerRelatertNotat()
        {
            // If a role from the previous call is still current, it is popped so that the lookup
            // below finds its parent rather than failing on the role.
            if (GetTargetType() == typeof(RollerRelatertNotat))
                StepOut();

            IRollerRelatertNotatCollectionParent parent = GetTarget<IRollerRelatertNotatCollectionParent>();
            // The enumerator belongs to the parent, so each request keeps its own position; it is
            // null when the parent has no role collection.
            IEnumerator enumerator = parent.RollerRelatertNotatEnumerator;
            if (enumerator == null)
                return false;
            // At the end the enumerator is reset, so the next walk over the same parent starts
            // from the first role.
            if (enumerator.MoveNext() == false)
            {
                enumerator.Reset();
                return false;
            }
            PushTarget(enumerator.Current);
            return true;
        }

        public void TargetDialogmelding()
        {
            PushDialogmelding();
        }
        #endregion
    }
}
