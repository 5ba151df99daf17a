/*
 * Reads, builds and validates a KITH requisition (Rekvisisjon) message, a tree of generated XML
 * classes under one root Message held in _message. The inherited target stack holds the caller's
 * position: Target* methods push an existing child node, Add*Target methods create a child and
 * push it, plain Add* methods attach a child and leave the stack unchanged, and Get* methods read
 * fields of whatever node is currently targeted. PushRekvisisjon clears the stack down to the
 * root, so every public accessor that walks the tree brackets its work with
 * SaveTargetStack/RestoreTargetStack to hand the caller back the position it had. Sender-side data
 * comes from ServReq/Requester/HCP, receiver-side data from ServReq/ServProvider/HCP and from any
 * CopyDest entries. The SetAppRec* methods copy that HCP data into an AppRec handler by walking
 * both handlers in step.
 */
using System;

using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.IO;

using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MessageCodes;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon
{
    /// <summary>
    /// Builds on MessageHandler, which supplies the target stack, the serialization and schema
    /// check, and the code helpers GetCS/GetCSValue/GetTS/GetTSValue used throughout.
    /// </summary>
    public class RekvisisjonHandler : MessageHandler, Interfaces.IRekvisisjonHandler
    {
        /// <summary>
        /// Key used by every public accessor in this class to save and restore the target stack
        /// around its own navigation.
        /// </summary>
        private const string restorePoint = "RekvisisjonHandlerRestorePoint";

        /// <summary>
        /// Root of the message tree. It is set only by the constructors, so each edit goes into
        /// this one instance.
        /// </summary>
        private readonly Rekvisisjon.XmlClasses.Message _message;

        #region Constructors

        /// <summary>
        /// Creates a new message without any data.
        /// </summary>
        public RekvisisjonHandler()
        {
            // A blank Message is created, so header fields stay unset until CreateRekvisisjon is
            // called.
            _message = new Message();
            // Leaves the stack holding only the root, which the Add*Target methods need as their
            // starting point.
            PushRekvisisjon();
        }

        /// <summary>
        /// Reads a message from a stream. The stream needs to hold a valid message.
        /// </summary>
        /// <param name="xmlStream">A stream containing a valid Rekvisisjon message instance</param>
        /// <param name="verifySchema">True if the stream supplied is to be validated agains the XML schemas.</param>
/// <exception cref="System.ApplicationException">May be thrown if the message has failed to load.</exception>
        public RekvisisjonHandler(Stream xmlStream, bool verifySchema)
        {
            // Parses the stream into the XML classes, validating it first when verifySchema is
            // true. The stack is then reset to the root.
            _message = DeserializeMessage<Message>(xmlStream, verifySchema);
            PushRekvisisjon();
        }

        #endregion

        #region MessageHandler methods and properties

        /// <summary>
        /// Supplies a reference to the document instance holding the main document node.
        /// </summary>
        protected override object RootNode
        {
            get { return _message; }
        }

        /// <summary>
        /// This property is responsible for locating the message XSDs and resolving the namespaces.
        /// (dependency of MessageHandler.VerifySchema())
        /// </summary>
        protected override XmlSchemaSet SchemaSet
        {
            get
            {
                // A new schema set is built on each access. The resolver is attached before the
                // schemas are added so that any references inside them are resolved through it.
                var resourceResolver = new Tools.XmlResourceResolver();

                var schemaList = new XmlSchemaSet { XmlResolver = resourceResolver };

                // Both requisition schema versions are loaded, so a document in either version's
                // namespace can be validated.
                schemaList.Add(Namespaces.Rekvisisjon_v15_2008_02_15.schema);
                schemaList.Add(Namespaces.Rekvisisjon_v16_2012_02_15.schema);

                return schemaList;
            }
        }

        /// <summary>
        /// Supplies the namespace for (root-node of) xmlns tag when serializing the document.
        /// </summary>
        protected override string SerializeToNamespace
        {
            // Serialization always writes the 2012-02-15 (v1.6) namespace, which matches
            // MessageVersion and the version strings set in CreateRekvisisjon.
            get { return "http://www.kith.no/xmlstds/rekvisisjon/2012-02-15"; }
        }

        /// <summary>
        /// Supplies a resource name for the XSL to transform the message to HTML.
        /// </summary>
        protected override string XsltResourceName()
        {
            return "rekvisisjon_v1_5_2html.xsl";
        }

        protected override string SchemaLocation
        {
            get { return "Rekvisisjon-v1.6.xsd"; }
        }

        /// <summary>
        /// Overrides the default implementation in order to remove the content of
        /// RefDoc since that part of the specification is valid only as long as the
        /// xsd validator allows detection of compliance and not to RefDoc content.
        /// </summary>
        protected override void VerifySchema(Stream xmlStream)
        {
            // The message is parsed again here without validation, purely so its RefDoc contents
            // can be blanked before the schema check.
            Message msg = DeserializeMessage<Message>(xmlStream, false);
            if (msg.__ServReq != null &&
                msg.__ServReq.__RefDocCollection != null &&
                msg.__ServReq.__RefDocCollection.Count > 0)
            {
                // This blanks the content of every attached RefDoc on this temporary copy only.
                // _message keeps its RefDoc content.
                RemoveContent(msg.__ServReq.__RefDocCollection);
                // The stripped copy is serialized to a new UTF-8 stream, which replaces the
                // caller's stream for the rest of the method.
                xmlStream = SerializeMessage(msg, SerializeToNamespace, null, Encoding.GetEncoding("UTF-8"));
            }
            // Deserializing moved the position of the original stream, and a newly serialized
            // stream may not start at 0, so the position is rewound before validation reads it.
            xmlStream.Position = 0;
            base.VerifySchema(xmlStream);

        }

        /// <summary>
        /// Sets __Content to null on each RefDoc in the collection. Null entries are skipped rather
        /// than dereferenced.
        /// </summary>
        private static void RemoveContent(RefDocCollection c)
        {
            foreach (RefDoc refDoc in c)
            {
                if (refDoc != null)
                    refDoc.__Content = null;
            }
        }

        #endregion

        #region Private methodes

        private Rekvisisjon.XmlClasses.Message PushRekvisisjon()
        {
            // Clearing before the push makes this the absolute start of navigation. The stack
            // always ends as [root], whatever it held before.
            TargetStack.Clear();
            // Without a root there is nothing to navigate, so this is reported as a missing
            // mandatory tag rather than causing a null dereference later.
            if (_message == null)
                throw new MandatoryTagMissingException("Message");
            TargetStack.Push(_message);

            return _message;
        }

        private void PushServReq()
        {
            // The stack is reset to [root] first and then becomes [root, ServReq]. It throws if
            // ServReq is absent.
            Rekvisisjon.XmlClasses.Message message = PushRekvisisjon();
            if (message.__ServReq == null)
                throw new MandatoryTagMissingException("ServReq");
            TargetStack.Push(message.__ServReq);
        }
 
        /// <summary>
        /// Precondition: the current target is an HCP. The result stays null unless the HCP holds
        /// an Inst. The Inst name is used when it is non-empty. Otherwise the first Dept with a
        /// non-empty name supplies name, id and typeId. Example: Inst name "" with departments
        /// named "" and "Lab" gives "Lab" and that department's ids. If every Dept name is empty,
        /// the values left are those of the last Dept read. The stack is left deeper than on entry,
        /// so callers restore it.
        /// </summary>
        protected void GetTopOrg(out string name, out string id, out string typeId)
        {
            name = null;
            id = null;
            typeId = null;

            string medSpecialization;
            bool isInst;
            bool isHCProf;
            GetHCP(out medSpecialization, out isInst, out isHCProf);

            if (!isInst)
                return;

            // Its return value can be ignored because isInst has just shown that Inst is non-null.
            TargetInst();
            GetInst(out name, out id, out typeId);
            if (string.IsNullOrEmpty(name))
            {
                // The department cursor is kept between calls. Running it to its end first, as
                // GetNextAdditionalId does for its own cursor, makes the next loop begin at the
                // first Dept, even if an earlier walk stopped part-way.
                while (TargetNextDept())
                {
                    // do nothing 
                }
                // A break leaves that Dept pushed and its cursor mid-walk. This is why later walks
                // drain the cursor first.
                while (TargetNextDept())
                {
                    string type;
                    GetDept(out type, out name, out id, out typeId);
                    if (!string.IsNullOrEmpty(name))
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the Inst name and the name of only the first Dept. Both stay null when the HCP
        /// has no Inst, and nameDept stays null when the Inst has no departments. The ids that are
        /// read are discarded.
        /// </summary>
        protected void GetOrgAndDept(out string nameOrg, out string nameDept)
        {
            nameOrg = null;
            nameDept = null;

            string idOrg = null;
            string typeIdOrg = null;
            string medSpecialization;
            bool isInst;
            bool isHCProf;
            GetHCP(out medSpecialization, out isInst, out isHCProf);

            if (!isInst)
                return;

            TargetInst();
            GetInst(out nameOrg, out idOrg, out typeIdOrg);
            while (TargetNextDept())
            {
                // do nothing 
            }
            // An if rather than a while means only the first department is used.
            if (TargetNextDept())
            {
                string type;
                string idDepth;
                string typeIdDepth;
                GetDept(out type, out nameDept, out idDepth, out typeIdDepth);
            }
        }

        /// <summary>
        /// Like GetOrgAndDept, but it also looks for a HER identifier on the first Dept. That
        /// Dept's own TypeId is checked first, then its additional ids in order. idDept stays null
        /// when neither carries type "HER", while nameDept is still filled.
        /// </summary>
        protected void GetOrgAndDeptWithHER(out string nameOrg, out string nameDept, out string idDept)
        {
            nameOrg = null;
            nameDept = null;
            idDept = null;

            string idOrg = null;
            string typeIdOrg = null;
            string medSpecialization;
            bool isInst;
            bool isHCProf;
            GetHCP(out medSpecialization, out isInst, out isHCProf);

            if (!isInst)
                return;

            TargetInst();
            GetInst(out nameOrg, out idOrg, out typeIdOrg);
            while (TargetNextDept())
            {
                // do nothing 
            }
            if (TargetNextDept())
            {
                string type;
                string idDepth;
                string typeIdDepth;
                GetDept(out type, out nameDept, out idDepth, out typeIdDepth);
                // The comparison is an exact, case-sensitive match against the code value returned
                // by GetCSValue.
                if (typeIdDepth == "HER")
                {
                    idDept = idDepth;
                    return;
                }
                // This drains the Dept's additional-id enumerator, which GetNextAdditionalId
                // resets once it is exhausted, so the next loop scans from the first id.
                while (GetNextAdditionalId(out idDepth, out typeIdDepth))
                {
                    // do nothing
                }
                // An early return inside the loop leaves the enumerator mid-collection. The drain
                // above is what protects the next caller from that.
                while (GetNextAdditionalId(out idDepth, out typeIdDepth))
                {
                    if (typeIdDepth == "HER")
                    {
                        idDept = idDepth;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Collects every identifier of the HCP's Inst and of each of its departments into an
        /// OrgInst. It returns null when the HCP holds no Inst. Each id/type pair with a null part
        /// is skipped, so an entity whose ids are all missing gets an empty list, not a null one.
        /// Example: an Inst with id "123"/"HER" plus one additional "456"/"ENH" and no departments
        /// yields one OrgIdent with two Identifiers and an empty department list.
        /// </summary>
        protected Kith.Interfaces.OrgInst GetAllOrgIdsFromHCP()
        {
            string medSpecialization;
            bool isInst;
            bool isHCProf;
            GetHCP(out medSpecialization, out isInst, out isHCProf);

            if (!isInst)
                return null;

            TargetInst();
            string nameOrg;
            string id;
            string typeId;
            GetInst(out nameOrg, out id, out typeId);

            List<Kith.Interfaces.Identifier> idsOrg = new List<Kith.Interfaces.Identifier>();
            if (id != null && typeId != null)
                idsOrg.Add(new Kith.Interfaces.Identifier(id, typeId));

            // Inst is the current target here, so this drains and then walks the Inst's own
            // additional ids.
            while (GetNextAdditionalId(out id, out typeId))
            {
                // do nothing
            }
            while (GetNextAdditionalId(out id, out typeId))
            {
                if (id != null && typeId != null)
                    idsOrg.Add(new Kith.Interfaces.Identifier(id, typeId));
            }

            Kith.Interfaces.OrgIdent orgId = new Kith.Interfaces.OrgIdent(nameOrg, idsOrg);

            List<Kith.Interfaces.OrgIdent> orgIdents = new List<Kith.Interfaces.OrgIdent>();
            // nameOrg is reused below to hold each department's name. The Inst name has already
            // been captured in orgId, so reusing it is harmless.
            while (TargetNextDept())
            {
                // do nothing 
            }
            // Each pass first steps out of the previous Dept (see TargetNextDept), so GetDept and
            // GetNextAdditionalId always read the Dept just reached.
            while (TargetNextDept())
            {
                string type;
                GetDept(out type, out nameOrg, out id, out typeId);
                List<Kith.Interfaces.Identifier> idsDept = new List<Kith.Interfaces.Identifier>();
                if (id != null && typeId != null)
                    idsDept.Add(new Kith.Interfaces.Identifier(id, typeId));

                while (GetNextAdditionalId(out id, out typeId))
                {
                    // do nothing
                }
                while (GetNextAdditionalId(out id, out typeId))
                {
                    if (id != null && typeId != null)
                        idsDept.Add(new Kith.Interfaces.Identifier(id, typeId));
                }

                orgIdents.Add(new Kith.Interfaces.OrgIdent(nameOrg, idsDept));
            }

            return new Kith.Interfaces.OrgInst(orgId, orgIdents);
        }

        /// <summary>
        /// Precondition: the current target is an HCP. With an Inst, the first HCPerson under it
        /// that has a non-empty name is used. If none has one, the last person read is returned.
        /// Without an Inst, the HCProf's name and ids are read instead, and its type is dropped.
        /// </summary>
        protected void GetPerson(out string name, out string id, out string typeId)
        {
            name = null;
            id = null;
            typeId = null;

            string medSpecialization;
            bool isInst;
            bool isHCProf;
            GetHCP(out medSpecialization, out isInst, out isHCProf);
            if (isInst)
            {
                TargetInst();
                while (TargetNextHCPerson())
                {
                    // do nothing 
                }
                while (TargetNextHCPerson())
                {
                    GetHCPerson(out name, out id, out typeId);
                    if (!string.IsNullOrEmpty(name))
                        break;
                }
                return;
            }
            // Reached only when the HCP holds no Inst.
            TargetHCProf();
            string type;
            GetHCProf(out type, out name, out id, out typeId);
        }

        #endregion

        #region IRekvisisjonHandler methods and properties

        /// <summary>
        /// Performs a simple verification of message structure and if supplied - content.
        /// </summary>
        public void Validate()
        {
            // Validates a fresh serialization of the in-memory message. It calls the base check
            // directly, so the RefDoc-stripping override above does not run on this path.
            base.VerifySchema(SerializeMessage());
        }

        #endregion

        #region IKithMessage methods and properties

        public MessageType MessageType
        {
            get { return MessageType.REKVISISJON; }
        }

        public MessageVersion MessageVersion
        {
            get { return MessageVersion.v16; }
        }

        public string ExternalMessageTypeId
        {
            get { return "REKVISISJON"; }
        }

        public DateTime? DateOfBirth
        {
            get
            {
                // The patient is reached from the root, so the caller's stack position is saved
                // and restored around the reads.
                SaveTargetStack(restorePoint);
                TargetServReq();
                TargetPatient();
                DateTime? usedDateOfBirth;
                DateTime? dateOfDeath;
                string nameOfPatient;
                string basisForHealtService;
                string sex;
                string offId;
                string typeOffId;
                GetPatient(out basisForHealtService, out sex, out usedDateOfBirth, out dateOfDeath,
                    out nameOfPatient, out sex, out offId, out typeOffId);
                RestoreTargetStack(restorePoint);

                // For an FNR-typed official id, the birth date is derived from the id itself and
                // takes priority over the stored DateOfBirth element.
                if (typeOffId == "FNR" && !string.IsNullOrEmpty(offId))
                {
                    return Tools.Converter.ToDateOfBirth(offId);
                }

                // Otherwise the stored date is returned, which may be null.
                return usedDateOfBirth;
            }
        }

        /// <summary>
        /// Returns the part of the 11-character official id after its first six characters.
        /// Example: "01020312345" gives "12345". It is null whenever Fodselsnummer is null.
        /// </summary>
        public string Personnummer
        {
            get
            {
                string fnr = Fodselsnummer;
                if (fnr == null)
                    return null;
                // Safe from out-of-range errors because Fodselsnummer returns only ids of exactly
                // 11 characters.
                return fnr.Substring(6);
            }
        }

        /// <summary>
        /// Returns the patient's official id only when it has exactly 11 characters and its type,
        /// compared case-insensitively, is FNR, DNR or HNR. Otherwise it returns null.
        /// </summary>
        public string Fodselsnummer
        {
            get
            {
                SaveTargetStack(restorePoint);
                TargetServReq();
                TargetPatient();
                DateTime? usedDateOfBirth;
                DateTime? dateOfDeath;
                string nameOfPatient;
                string basisForHealtService;
                string sex;
                string offId;
                string typeOffId;
                GetPatient(out basisForHealtService, out sex, out usedDateOfBirth, out dateOfDeath,
                    out nameOfPatient, out sex, out offId, out typeOffId);
                RestoreTargetStack(restorePoint);

                // The length test comes first, so a short, long or missing id gives null whatever
                // its type.
                if (offId == null || offId.Length != 11)
                {
                    return null;
                }

                // Upper-casing lets "fnr" match as well. A null type stays null and therefore
                // fails every comparison.
                string patientIdType = typeOffId != null ? typeOffId.ToUpper() : null;
                if (patientIdType == "FNR" || patientIdType == "DNR" || patientIdType == "HNR")
                    return offId;

                return null;
            }
        }

        public string MessageId
        {
            get
            {
                // GetRekvisisjon resets the stack to the root, so the save and restore keep the
                // caller's position intact.
                SaveTargetStack(restorePoint);
                DateTime genDate;
                string type;
                string MsgVersion;
                string MIGversion;
                string msgId;
                string status;
                GetRekvisisjon(out type, out MsgVersion, out MIGversion, out genDate, out msgId, out status);
                RestoreTargetStack(restorePoint);
                return msgId;
            }
        }

        /// <summary>
        /// Returnerer alltid null (støttes ikke av aktuell melding).
        /// </summary>
        public string RefToParent
        {
            get { return null; }
        }

        /// <summary>
        /// Returnerer alltid null (støttes ikke av aktuell melding).
        /// </summary>
        public string RefToConversation
        {
            get { return null; }
        }

        /// <summary>
        /// Reads the header's GenDate. If GenDate is absent, the cast inside GetRekvisisjon throws
        /// instead of returning a default date.
        /// </summary>
        public DateTime MessageDate
        {
            get
            {
                SaveTargetStack(restorePoint);
                DateTime genDate;
                string type;
                string MsgVersion;
                string MIGversion;
                string msgId;
                string status;
                GetRekvisisjon(out type, out MsgVersion, out MIGversion, out genDate, out msgId, out status);
                RestoreTargetStack(restorePoint);

                return genDate;
            }
        }

        /// <summary>
        /// Sender data is taken from ServReq/Requester/HCP. The three Target calls must run in this
        /// order because each resolves its parent from the target the previous call pushed.
        /// </summary>
        public void SenderTopOrg(out string name, out string id, out string typeId)
        {
            SaveTargetStack(restorePoint);
            TargetServReq();
            TargetRequester();
            TargetHCP();
            GetTopOrg(out name, out id, out typeId);
            RestoreTargetStack(restorePoint);
        }

        public void SenderOrgAndDept(out string nameOrg, out string nameDept)
        {
            SaveTargetStack(restorePoint);
            TargetServReq();
            TargetRequester();
            TargetHCP();
            GetOrgAndDept(out nameOrg, out nameDept);
            RestoreTargetStack(restorePoint);
        }

        public void SenderIds(out Kith.Interfaces.OrgInst orgInst)
        {
            SaveTargetStack(restorePoint);
            TargetServReq();
            TargetRequester();
            TargetHCP();
            orgInst = GetAllOrgIdsFromHCP();
            RestoreTargetStack(restorePoint);
        }

        public void SenderPerson(out string name, out string id, out string typeId)
        {
            SaveTargetStack(restorePoint);
            TargetServReq();
            TargetRequester();
            TargetHCP();
            GetPerson(out name, out id, out typeId);
            RestoreTargetStack(restorePoint);
        }

        public void ReceiverTopOrg(out string name, out string id, out string typeId)
        {
            SaveTargetStack(restorePoint);
            TargetServReq();
            TargetServProvider();
            TargetHCP();
            GetTopOrg(out name, out id, out typeId);
            RestoreTargetStack(restorePoint);
        }

        public void ReceiverOrgAndDeptWithHER(out string nameOrg, out string nameDept, out string idDept)
        {
            SaveTargetStack(restorePoint);
            TargetServReq();
            TargetServProvider();
            TargetHCP();
            GetOrgAndDeptWithHER(out nameOrg, out nameDept, out idDept);
            RestoreTargetStack(restorePoint);
        }

        /// <summary>
        /// orgInst is built from the ServProvider's HCP, and others holds one entry per CopyDest,
        /// in document order. An entry is null where a CopyDest's HCP has no Inst.
        /// </summary>
        public void RecipientIds(out Kith.Interfaces.OrgInst orgInst, out List<Kith.Interfaces.OrgInst> others)
        {
            SaveTargetStack(restorePoint);
            TargetServReq();
            TargetServProvider();
            TargetHCP();
            orgInst = GetAllOrgIdsFromHCP();
            others = new List<Kith.Interfaces.OrgInst>();
            // Resets the stack to [root, ServReq] so that TargetNextCopyDest can find the ServReq
            // as its parent.
            TargetServReq();
            // Runs the CopyDest cursor to its end so the walk below starts at the first copy
            // destination.
            while (TargetNextCopyDest())
            {
                // do nothing
            }
            while (TargetNextCopyDest())
            {
                // Moves from the CopyDest into its HCP, which GetAllOrgIdsFromHCP requires as the
                // current target.
                TargetHCP();
                others.Add(GetAllOrgIdsFromHCP());
                // Discards the deeper targets pushed for this CopyDest. The cursor is fetched from
                // the ServReq on each TargetNextCopyDest call, so re-pushing ServReq does not
                // restart the walk.
                TargetServReq();
            }
            RestoreTargetStack(restorePoint);
        }

        public void ReceiverPerson(out string name, out string id, out string typeId)
        {
            SaveTargetStack(restorePoint);
            TargetServReq();
            TargetServProvider();
            TargetHCP();
            GetPerson(out name, out id, out typeId);
            RestoreTargetStack(restorePoint);
        }

        /// <summary>
        /// Returns the patient's name and stored birth date, and returns true whenever a Patient
        /// exists. A missing Patient throws MandatoryTagMissingException instead of returning
        /// false.
        /// </summary>
        public bool Patient(out string name, out DateTime? birthDate)
        {
            SaveTargetStack(restorePoint);
            TargetServReq();
            if (!TargetPatient())
                throw new MandatoryTagMissingException("Patient");

            string basisForHealthServices;
            string sex;
            string offlId;
            string typeOffId;
            DateTime? dodsDato;
            GetPatient(out basisForHealthServices, out sex, out birthDate, out dodsDato, out name, out sex, out offlId, out typeOffId);
            RestoreTargetStack(restorePoint);

            return true;
        }

        /// <summary>
        /// The requester's HCP becomes the AppRec receiver. Its medical speciality is passed to
        /// AddReceiver, and then SetHCP copies the address and the institution or professional
        /// details, with the HCP as the current target.
        /// </summary>
        public void SetAppRecReceiver(AppRec.Interfaces.IAppRecHandler appRec)
        {
            SaveTargetStack(restorePoint);
            TargetServReq();
            TargetRequester();
            TargetHCP();
            string medSpeciality;
            bool isInst;
            bool isHcProf;
            GetHCP(out medSpeciality, out isInst, out isHcProf);
            // AddReceiver runs before SetHCP, so SetHCP can add the copied details to that
            // receiver in the AppRec.
            appRec.AddReceiver(medSpeciality);
            SetHCP(appRec);
            RestoreTargetStack(restorePoint);
        }

        /// <summary>
        /// The ServProvider's HCP supplies the sender's medical speciality. The remaining sender
        /// details come from a CopyDest whose Inst matches one of MyOrganizationIdents when one
        /// exists, and otherwise from the ServProvider's HCP.
        /// </summary>
        public void SetAppRecSender(AppRec.Interfaces.IAppRecHandler appRec)
        {
            SaveTargetStack(restorePoint);

            TargetServReq();
            TargetServProvider();
            TargetHCP();
            string medSpeciality;
            bool isInst;
            bool isHcProf;
            GetHCP(out medSpeciality, out isInst, out isHcProf);
            appRec.AddSender(medSpeciality);
            
            // SetHCP runs on the ServProvider HCP only when no matching copy destination was found
            // and copied.
            if (!FindAndSetOtherReceiverFromMyOrganizationIdents(appRec))
                SetHCP(appRec);

            RestoreTargetStack(restorePoint);
        }

        /// <summary>
        /// Attempts to find a reveiver in the CopyDest sections of the ServReq
        /// part of the message, matching one of the identifier set in MyOrganizationIdents.
        /// If found, the HCP sections of that destination is used in the calling appRec.
        /// </summary>
        private bool FindAndSetOtherReceiverFromMyOrganizationIdents(AppRec.Interfaces.IAppRecHandler appRec)
        {
            // With no identities configured, the caller falls back to the ServProvider.
            if (MyOrganizationIdents == null)
                return false;
            // Identities are tried in their configured order. The first one that matches any
            // CopyDest decides the result, even if a later identity would match a different one.
            foreach (OrganizationIdent item in MyOrganizationIdents)
            {
                XmlClasses.CopyDest dest = FindIdentInOtherReceivers(item);
                if (dest != null && dest.Hcp != null)
                {
                    // Pushed on top of the caller's ServProvider/HCP position, which
                    // SetAppRecSender restores afterwards.
                    PushTarget(dest.Hcp);
                    SetHCP(appRec);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the first CopyDest, in document order, whose HCP Inst carries the identifier. A
        /// match needs both the type code and the value to be equal, on either the Inst's main id
        /// or one of its additional ids. CopyDests without an HCP or an Inst are skipped.
        /// Precondition: ServReq exists. SetAppRecSender guarantees this through TargetServReq,
        /// which throws otherwise.
        /// </summary>
        private CopyDest FindIdentInOtherReceivers(OrganizationIdent ident)
        {
            // if no other receiver, return null.
            if (_message.__ServReq.__CopyDestCollection == null)
                return null;

            foreach (CopyDest copyDest in _message.__ServReq.__CopyDestCollection)
            {
                if (copyDest.Hcp == null || copyDest.Hcp.Inst == null) continue;
                Inst inst = copyDest.Hcp.Inst;
                // GetCSValue reduces the coded type to its code value, so it can be compared with
                // the plain TypeId string.
                if (ident.TypeId == GetCSValue(inst.__TypeId) && ident.IdentValue == inst.__Id)
                    return copyDest;

                var idents = inst.AdditionalIdCollection;
                if (idents == null) continue;
                foreach (AdditionalId id in idents)
                {
                    if (ident.TypeId == GetCSValue(id.__Type) && ident.IdentValue == id.__Id)
                        return copyDest;
                }
            }
            return null;
        }

        /// <summary>
        /// Passes the message type id, the generation date and OriginalMsgId to the AppRec. Reading
        /// MessageDate throws if GenDate is missing.
        /// </summary>
        public void SetOriginalMsgId(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.Interfaces.IAppRecHandler appRec)
        {
            appRec.AddOriginalMsgId(ExternalMessageTypeId, MessageDate, OriginalMsgId);
        }
        
        /// <summary>
		/// Returnerer Id i ServReq om denne er satt, ellers MessageId.
		/// </summary>
		public string OriginalMsgId
		{
			get
			{
				// A non-empty ServReq Id takes priority. An empty string counts as unset, and the
				// header's MsgId is used in its place.
				if (this._message != null && this._message.__ServReq != null && !String.IsNullOrEmpty(this._message.__ServReq.__Id))
					return this._message.__ServReq.__Id;

				return this.MessageId;
			}
		}

		/// <summary>
		/// Returnerer alltid sann.
		/// </summary>
		public bool CreateAppRec
		{
			// Every requisition asks for an application receipt.
			get { return true; }
		}

        #endregion

        #region specific methods and properties

         /// <summary>
         /// Resets the stack to [root] and leaves it there, so callers that need their position
         /// wrap this call in a save and restore. GenDate is cast from a nullable value, so a
         /// missing GenDate throws InvalidOperationException.
         /// </summary>
         public void GetRekvisisjon(out string type, out string MsgVersion, out string MIGversion, out DateTime genDate, out string msgId, out string status)
      {
         Rekvisisjon.XmlClasses.Message message = PushRekvisisjon();
         type = GetCSValue(message.__Type);
         MsgVersion = message.__MsgVersion;
         MIGversion = message.__MIGversion;
         genDate = (DateTime) GetTSValue(message.__GenDate);
         msgId = message.__MsgId;
         status = GetCSValue(message.__Status);
      }

      /// <summary>
      /// Each call generates a new GUID as the message id.
      /// </summary>
      public void CreateRekvisisjon(string status)
      {
         CreateRekvisisjon(Guid.NewGuid().ToString(), status);
      }

      /// <summary>
      /// Overwrites every header field on the existing root. The type and both version strings are
      /// fixed, so the header always declares v1.6. The stack ends as [root], ready for
      /// AddServReqTarget.
      /// </summary>
      public void CreateRekvisisjon(string msgId, string status)
      {
         Rekvisisjon.XmlClasses.Message message = PushRekvisisjon();
         message.__Type = GetCS(MessageCode.KithCode.code_8279_MeldingensFunksjon, "REKVISISJON");
         message.__MsgVersion = "v1.6 2012-02-15";
         message.__MIGversion = "v1.6 2012-02-15";
         // Uses local time at the moment of the call, so the timestamp reflects when the header
         // was created, not when the message is serialized.
         message.__GenDate = GetTS(DateTime.Now);
         message.__MsgId = msgId;
         message.__Status = GetCS(MessageCode.KithCode.code_8323_StatusPaaMelding, status);
      }

      /// <summary>
      /// Precondition: ServReq is the current target, as it is after TargetServReq or
      /// AddServReqTarget.
      /// </summary>
      public void GetServReq(out String servType, out DateTime? issueDate, out String paymentCat, 
         out String reqComment, out String ack, out String msgDescr, out String id)
      {
          ServReq servReq = GetTarget<ServReq>();
         servType = GetCSValue(servReq.__ServType);
         issueDate = GetTSValue(servReq.__IssueDate);
         paymentCat = GetCSValue(servReq.__PaymentCat);
         reqComment = servReq.__ReqComment;
         ack = GetCSValue(servReq.__Ack);
         msgDescr = GetCSValue(servReq.__MsgDescr);
         id = servReq.__Id;
      }

      /// <summary>
      /// Replaces any existing ServReq on the root. Starting from PushRekvisisjon means this works
      /// wherever the stack was before. The stack ends as [root, ServReq].
      /// </summary>
      public void AddServReqTarget(String servType, DateTime? issueDate, String paymentCat, 
         String reqComment, String ack, String msgDescr, String id)
      {
          Rekvisisjon.XmlClasses.Message message = PushRekvisisjon();
          ServReq servReq = new ServReq();
         servReq.__ServType = GetCS(MessageCode.KithCode.code_7309_tjenestetype, servType);
         servReq.__IssueDate = GetTS(issueDate);
         servReq.__PaymentCat = GetCS(MessageCode.KithCode.code_8426_Debitor, paymentCat);
         servReq.__ReqComment = reqComment;
         servReq.__Ack = GetCS(MessageCode.KithCode.code_7304_Meldingsbekreftelse, ack);
         servReq.__MsgDescr = GetCS(MessageCode.KithCode.code_8455_Henvisningstype, msgDescr);
         servReq.__Id = id;

         message.__ServReq = servReq;
         // Leaves ServReq as the target, so Patient, Requester, ServProvider, CopyDest, RefDoc and
         // ReasonAsText can be added next.
         PushTarget(servReq);
      }

      public void GetPatient(out String basisForHealthServices, out String sex, out DateTime? dateOfBirth, out DateTime? dateOfDeath, out String name, 
         out String idByRequester, out String offId, out String typeOffId)
      {
          Patient patient = GetTarget<Patient>();
          basisForHealthServices = GetCSValue(patient.__BasisForHealthServices);
          sex = GetCSValue(patient.__Sex);
          dateOfBirth = GetTSValue(patient.__DateOfBirth);
          dateOfDeath = GetTSValue(patient.__DateOfDeath);
         name = patient.__Name;
         idByRequester = patient.__IdByRequester;
         offId = patient.__OffId;
         typeOffId = GetCSValue(patient.__TypeOffId);
      }

      /// <summary>
      /// Attaches to whatever current target implements IPatientParent and replaces any existing
      /// Patient there. The new Patient becomes the target.
      /// </summary>
      public void AddPatientTarget(String basisForHealthServices, String sex, DateTime? dateOfBirth, DateTime? dateOfDeath, String name, 
         String idByRequester, String offId, String typeOffId)
      {
         Rekvisisjon.XmlClasses.IPatientParent parent = GetTarget<Rekvisisjon.XmlClasses.IPatientParent>();
         Patient patient = new Patient();
         patient.__BasisForHealthServices = GetCS(MessageCode.KithCode.code_8246_Refusjonsgrunnlag, basisForHealthServices);
         patient.__Sex = GetCS(MessageCode.KithCode.code_3101_Kjonn, sex);
         patient.__DateOfBirth = GetTS(dateOfBirth);
         patient.__DateOfDeath = GetTS(dateOfDeath);
         patient.__Name = name;
         patient.__IdByRequester = idByRequester;
         patient.__OffId = offId;
         patient.__TypeOffId = GetCS(MessageCode.KithCode.code_8327_OffisiellPersonidentifikasjon, typeOffId);

         parent.Patient = patient;
         PushTarget(patient);
      }

      public void GetAddress(out String type, out String streetAdr, out String postalCode, out String city, 
         out String county, out String country, out String cityDistr)
      {
          Address address = GetTarget<Address>();
          type = GetCSValue(address.__Type);
         streetAdr = address.__StreetAdr;
         postalCode = address.__PostalCode;
         city = address.__City;
         county = GetCSValue(address.__County);
         country = GetCSValue(address.__Country);
         cityDistr = GetCSValue(address.__CityDistr);
      }

      /// <summary>
      /// Sets the address on the current IAddressParent and replaces any existing one. The new
      /// Address is not pushed, so the parent remains the target.
      /// </summary>
      public void AddAddress(String type, String streetAdr, String postalCode, String city, 
         String county, String country, String cityDistr, String cityDistrText)
      {
         IAddressParent parent = GetTarget<IAddressParent>();
         Address address = new Address();
         address.__Type = GetCS(MessageCode.KithCode.code_3401_Adressetype, type);
         address.__StreetAdr = streetAdr;
         address.__PostalCode = postalCode;
         address.__City = city;
         address.__County = GetCS(MessageCode.KithCode.code_3402_Kommunenummer, county);
         address.__Country = GetCS(MessageCode.KithCode.code_9043_Landkoder, country);
         // CityDistr is built by hand instead of through GetCS, and only when cityDistr is
         // non-null. cityDistrText becomes its display name.
         if (cityDistr != null)
         {
            address.__CityDistr = new Kith.XmlClasses.CS();
            address.__CityDistr.__V = MessageCode.GetFullOID(cityDistr);
            address.__CityDistr.__DN = cityDistrText;
         }
         parent.Address = address;
      }

      /// <summary>
      /// Returns each tele address of the current parent in turn and then returns false once. After
      /// that false the enumerator has been reset, so the next call starts again from the first
      /// address. A null entry still returns true, with teleAddress left null.
      /// </summary>
      public bool GetNextTeleAddress(out String teleAddress)
      {
          teleAddress = null;
         ITeleAddressCollectionParent parent = GetTarget<ITeleAddressCollectionParent>();
         System.Collections.IEnumerator enumerator = parent.TeleAddressEnumerator;
         if (enumerator == null)
            return false;

         if (!enumerator.MoveNext())
         {
            enumerator.Reset();
            return false;
         }

         Kith.XmlClasses.URL teleAddr = (Kith.XmlClasses.URL) enumerator.Current;
         
         if (teleAddr != null)
         {
            teleAddress = teleAddr.__V;
         }
         return true;
      }

      /// <summary>
      /// Appends to the current parent's tele addresses and creates the collection on first use.
      /// The target is unchanged.
      /// </summary>
      public void AddTeleAddress(String teleAddress)
      {
          ITeleAddressCollectionParent parent = GetTarget<ITeleAddressCollectionParent>();
          if (parent.TeleAddressCollection == null)
              parent.TeleAddressCollection = new URLCollection();
          parent.TeleAddressCollection.Add(new Kith.XmlClasses.URL(teleAddress));         
      }

      public void GetRequester(out String role)
      {
          Requester requester = GetTarget<Requester>();
          role = GetCSValue(requester.__Role);
      }

      /// <summary>
      /// The role is always the fixed REQ code, set directly rather than through GetCS. The new
      /// Requester replaces any existing one and becomes the target.
      /// </summary>
      public void AddRequesterTarget()
      {
         IRequesterParent parent = GetTarget<IRequesterParent>();
         Requester requester = new Requester();
         requester.__Role = new Kith.XmlClasses.CS();
         requester.__Role.__V = "REQ";
         requester.__Role.__DN = "Rekvirent";
         parent.Requester = requester;
         PushTarget(requester);
      }

      public void GetServProvider(out String role)
      {
          ServProvider servProvider = GetTarget<ServProvider>();
          role = GetCSValue(servProvider.__Role);
      }

      /// <summary>
      /// The role is always the fixed SPR code. The new ServProvider replaces any existing one and
      /// becomes the target.
      /// </summary>
      public void AddServProviderTarget()
      {
         IServProviderParent parent = GetTarget<IServProviderParent>();
         ServProvider servProvider = new ServProvider();
         servProvider.__Role = new Kith.XmlClasses.CS();
         servProvider.__Role.__V = "SPR";
         servProvider.__Role.__DN = "Tjenesteyter";
         parent.ServProvider = servProvider;
         PushTarget(servProvider);
      }

      /// <summary>
      /// Precondition: HCP is the current target. The two flags only report which children are
      /// present. Both can be true, and both can be false.
      /// </summary>
      public void GetHCP(out String medSpeciality, out bool isInst, out bool isHCProf)
      {
          HCP hcp = GetTarget<HCP>();
          medSpeciality = GetCVValue(hcp.__MedSpeciality);
         isInst = !(hcp.__Inst == null);
         isHCProf = !(hcp.__HCProf == null);
      }

      /// <summary>
      /// The medical speciality is stored as a coded value (CV) built by GetCV, unlike most fields
      /// here, which are CS codes.
      /// </summary>
      public void AddHCPTarget(String medSpeciality)
      {
         IHCPParent parent = GetTarget<IHCPParent>();
         HCP hcp = new HCP();
         hcp.__MedSpeciality = GetCV(MessageCode.KithCode.code_8451_Fagomraade, medSpeciality);
         parent.Hcp = hcp;
         PushTarget(hcp);
      }

      public void GetInst(out String name, out String id, out String typeId)
      {
          Inst inst = GetTarget<Inst>();
         name = inst.__Name;
         id = inst.__Id;
         typeId = GetCSValue(inst.__TypeId);
      }

      /// <summary>
      /// Replaces any Inst on the current IInstParent and pushes the new one, so Dept, HCPerson and
      /// AdditionalId entries can be added under it.
      /// </summary>
      public void AddInstTarget(String name, String id, String typeId)
      {
         IInstParent parent = GetTarget<IInstParent>();
         Inst inst = new Inst();
         inst.__Name = name;
         inst.__Id = id;
         inst.__TypeId = GetCS(MessageCode.KithCode.code_8268_TypeIdentifikasjon, typeId);

         parent.Inst = inst;
         PushTarget(inst);
      }

      public void GetHCProf(out String type, out String name, out String id, out String typeId)
      {
          HCProf hcProf = GetTarget<HCProf>();
          type = GetCSValue(hcProf.__Type);
         name = hcProf.__Name;
         id = hcProf.__Id;
         typeId = GetCSValue(hcProf.__TypeId);
      }

      /// <summary>
      /// Replaces any HCProf on the current parent and pushes the new one so it can receive
      /// additional ids.
      /// </summary>
      public void AddHCProfTarget(String type, String name, String id, String typeId)
      {
         IHCProfParent parent = GetTarget<IHCProfParent>();
         HCProf hcProf = new HCProf();
         hcProf.__Type = GetCS(MessageCode.KithCode.code_9060_KategoriHelsepersonell, type);
         hcProf.__Name = name;
         hcProf.__Id = id;
         hcProf.__TypeId = GetCS(MessageCode.KithCode.code_8241_TypeIdentifikasjonAvPersonIHelsevesenet, typeId);

         parent.HCProf = hcProf;
         PushTarget(hcProf);
      }

      public void GetDept(out String type, out String name, out String id, out String typeId)
      {
          Dept dept = GetTarget<Dept>();
          type = GetCSValue(dept.__Type);
         name = dept.__Name;
         id = dept.__Id;
         typeId = GetCSValue(dept.__TypeId);
      }

      /// <summary>
      /// Appends a department and creates the collection on first use. To add a sibling, step out
      /// of the pushed Dept first, or call TargetNextDept, which steps out for you.
      /// </summary>
      public void AddDeptTarget(String type, String name, String id, String typeId)
      {
         IDeptCollectionParent parent = GetTarget<IDeptCollectionParent>();
         Dept dept = new Dept();
         // The type is stored as a bare code value with no code system, and it is left unset when
         // null.
         if (type != null)
         {
            dept.__Type = new Kith.XmlClasses.CS();
            dept.__Type.__V = type;
         }
         dept.__Name = name;
         dept.__Id = id;
         dept.__TypeId = GetCS(MessageCode.KithCode.code_8268_TypeIdentifikasjon, typeId);

         if (parent.DeptCollection == null)
             parent.DeptCollection = new DeptCollection();
         parent.DeptCollection.Add(dept);
         PushTarget(dept);
      }

      public void GetHCPerson(out String name, out String id, out String typeId)
      {
          HCPerson hcPerson = GetTarget<HCPerson>();
         name = hcPerson.__Name;
         id = hcPerson.__Id;
         typeId = GetCSValue(hcPerson.__TypeId);
      }

      /// <summary>
      /// Appends a health-care person to the current parent and creates the collection on first
      /// use. The new HCPerson becomes the target.
      /// </summary>
      public void AddHCPersonTarget(String name, String id, String typeId)
      {
         IHCPersonCollectionParent parent = GetTarget<IHCPersonCollectionParent>();
         HCPerson hcPerson = new HCPerson();
         hcPerson.__Name = name;
         hcPerson.__Id = id;
         hcPerson.__TypeId = GetCS(MessageCode.KithCode.code_8268_TypeIdentifikasjon, typeId);

         if (parent.HCPersonCollection == null)
             parent.HCPersonCollection = new HCPersonCollection();

         parent.HCPersonCollection.Add(hcPerson);
         PushTarget(hcPerson);
      }

      /// <summary>
      /// Cursor over the current target's additional ids. It returns true once per entry and then
      /// false once, after resetting the enumerator. For that reason many callers run it to false
      /// in an empty loop before a real walk. A null entry returns true with both outputs null.
      /// </summary>
      public bool GetNextAdditionalId(out String id, out String type)
      {
         id = null;
         type = null;

         IAdditionalIdCollectionParent parent = GetTarget<IAdditionalIdCollectionParent>();
         System.Collections.IEnumerator enumerator = parent.AdditionalIdEnumerator;
         if (enumerator == null)
            return false;

         // Resetting at the end lets a later walk start from the first entry. A walk abandoned
         // mid-way leaves the enumerator positioned there until it is drained.
         if (!enumerator.MoveNext())
         {
            enumerator.Reset();
            return false;
         }

         AdditionalId additionalId = (AdditionalId) enumerator.Current;

         if (additionalId != null)
         {
            id = additionalId.__Id;
            type = GetCSValue(additionalId.__Type);
         }

         return true;
      }

      /// <summary>
      /// Appends to the current target's additional ids and creates the collection on first use.
      /// The target is unchanged.
      /// </summary>
      public void AddAdditionalId(String id, String type)
      {
         IAdditionalIdCollectionParent parent = GetTarget<IAdditionalIdCollectionParent>();
         AdditionalId additionalId = new AdditionalId();
         additionalId.__Id = id;
         additionalId.__Type = GetCS(MessageCode.KithCode.code_8268_TypeIdentifikasjon, type);

         if (parent.AdditionalIdCollection == null)
             parent.AdditionalIdCollection = new AdditionalIdCollection();

         parent.AdditionalIdCollection.Add(additionalId);
      }

      /// <summary>
      /// Precondition: InfItem is the current target. It throws when that item has no Observation.
      /// Callers can check hasObservation from GetInfItem first.
      /// </summary>
      public void GetObservation(out String description, out String comment)
      {
          InfItem infItem = GetTarget<InfItem>();
          if (infItem.__Observation == null)
          {
              throw new MandatoryTagMissingException("Observation");
          }

          description = infItem.__Observation.__Description != null ? 
              infItem.__Observation.__Description.ToString() : null;

          comment = infItem.__Observation.__Comment != null ? 
              infItem.__Observation.__Comment.TextResultValue : null;
      }

      /// <summary>
      /// Replaces any Observation on the current InfItem. A Comment is created even when comment is
      /// null. The target is unchanged.
      /// </summary>
      public void AddObservation(String description, String comment)
      {
          InfItem infItem = GetTarget<InfItem>();
          Observation observation = new Observation();
          observation.__Description = description;
          observation.__Comment = new Comment();
          observation.__Comment.TextResultValue = comment;
          infItem.__Observation = observation;
      }

      /// <summary>
      /// Steps out of a previously targeted InfItem, so that Patient is the current target again
      /// and the next item becomes the target.
      /// </summary>
      public bool TargetNextInfItem()
      {
         StepOutIfCurrentTargetTypeOf<InfItem>();
          Patient patient = GetTarget<Patient>();
         System.Collections.IEnumerator infItemEnum = patient.InfItemEnum;
         return TargetNext(patient.__InfItemCollection, ref infItemEnum);
      }

      public void GetInfItem(out String type, out DateTime? startDateTime, out DateTime? endDateTime, out DateTime? orgDate, out bool hasObservation)
      {
          InfItem infItem = GetTarget<InfItem>();
          orgDate = GetTSValue(infItem.__OrgDate);
         endDateTime = GetTSValue(infItem.__EndDateTime);
         startDateTime = GetTSValue(infItem.__StartDateTime);
         type = GetCSValue(infItem.__Type);
         hasObservation = (!(infItem.__Observation == null));
      }

      /// <summary>
      /// Appends a clinical item to the current Patient and makes it the target, ready for
      /// AddObservation.
      /// </summary>
      public void AddInfItemTarget(String type, DateTime? startDateTime, DateTime? endDateTime, DateTime? orgDate)
      {
          Patient patient = GetTarget<Patient>();
          InfItem infItem = new InfItem();
          infItem.__Type = GetCS(MessageCode.KithCode.code_8233_KliniskOpplysning, type);
          infItem.__StartDateTime = GetTS(startDateTime);
          infItem.__EndDateTime = GetTS(endDateTime);
          infItem.__OrgDate = GetTS(orgDate);
          CollectionHelper.InitCollection(ref patient.__InfItemCollection);
          patient.__InfItemCollection.Add(infItem);
          PushTarget(infItem);
      }

      /// <summary>
      /// The step-out lets repeated calls move between sibling Comments instead of looking for
      /// comments nested inside a Comment.
      /// </summary>
      public bool TargetNextComment()
      {
         StepOutIfCurrentTargetTypeOf<XmlClasses.Comment>();

         ICommentCollectionParent parent = GetTarget<ICommentCollectionParent>();
         System.Collections.IEnumerator enumerator = parent.CommentEnum;
         return TargetNext(parent.CommentCollection, ref enumerator);
      }

      public void GetComment(out String heading, out String textResultValue)
      {
          XmlClasses.Comment comment = GetTarget<XmlClasses.Comment>();
          textResultValue = comment.__TextResultValue;
          heading = GetCSValue(comment.__Heading);
      }

      public void AddCommentTarget(String heading, String textResultValue)
      {
          ICommentCollectionParent parent = GetTarget<ICommentCollectionParent>();
          XmlClasses.Comment comment = new XmlClasses.Comment();
          comment.__Heading = GetCS(MessageCode.KithCode.code_8231_typeTekstsvar, heading);
          comment.__TextResultValue = textResultValue;

          if (parent.CommentCollection == null)
              parent.CommentCollection = new CommentCollection();
          parent.CommentCollection.Add(comment);

          PushTarget(comment);
      }

      /// <summary>
      /// Requires ServReq to be the current target once any CopyDest has been stepped out of. The
      /// cursor is taken from the ServReq itself.
      /// </summary>
      public bool TargetNextCopyDest()
      {
         StepOutIfCurrentTargetTypeOf<XmlClasses.CopyDest>();
          ServReq servReq = GetTarget<ServReq>();
         System.Collections.IEnumerator enumerator = servReq.CopyDestEnumerator;
         return TargetNext(servReq.__CopyDestCollection, ref enumerator);
      }

      public void GetCopyDest(out String role)
      {
          CopyDest copyDest = GetTarget<CopyDest>();
          role = GetCSValue(copyDest.__Role);
      }

      public void AddCopyDestTarget(String role)
      {
          ServReq servReq = GetTarget<ServReq>();
          CopyDest copyDest = new CopyDest();
          copyDest.__Role = GetCS(MessageCode.KithCode.code_8112_RolleTilMottaker, role);
          CollectionHelper.InitCollection(ref servReq.__CopyDestCollection);
          servReq.__CopyDestCollection.Add(copyDest);
          PushTarget(copyDest);
      }

      /// <summary>
      /// Cursor over the current CopyDest's roles that does not push anything. It returns false,
      /// with all outputs null, once GetNext yields no role.
      /// </summary>
      public bool GetNextCopyDestRole(out String msgType, out String reqComMethod, out String actComMethod)
      {
          CopyDest copyDest = GetTarget<CopyDest>();
         System.Collections.IEnumerator enumerator = copyDest.CopyDestRoleEnum;
         CopyDestRole copyDestRole = GetNext<CopyDestRole>(copyDest.__CopyDestRoleCollection, ref enumerator);

         actComMethod = null;
         reqComMethod = null;
         msgType = null;
         if (copyDestRole != null)
         {
            actComMethod = GetCSValue(copyDestRole.__ActComMethod);
            reqComMethod = GetCSValue(copyDestRole.__ReqComMethod);
            msgType = GetCSValue(copyDestRole.__MsgType);
         }

         return !(copyDestRole == null);
      }

      /// <summary>
      /// Appends a role to the current CopyDest. Both communication methods use the same code
      /// system. The target is unchanged.
      /// </summary>
      public void AddCopyDestRole(String msgType, String reqComMethod, String actComMethod)
      {
          CopyDest copyDest = GetTarget<CopyDest>();
         CopyDestRole copyDestRole = new CopyDestRole();
         copyDestRole.__MsgType = GetCS(MessageCode.KithCode.code_8263_MeldingstyperHenvisning, msgType);
         copyDestRole.__ReqComMethod = GetCS(MessageCode.KithCode.code_8235_Kommunikasjonsmetode, reqComMethod);
         copyDestRole.__ActComMethod = GetCS(MessageCode.KithCode.code_8235_Kommunikasjonsmetode, actComMethod);
         CollectionHelper.InitCollection(ref copyDest.__CopyDestRoleCollection);
         copyDest.__CopyDestRoleCollection.Add(copyDestRole);
      }

      /// <summary>
      /// Steps out of the previous RefDoc so the ServReq stays the parent while consecutive
      /// attachments are visited.
      /// </summary>
      public bool TargetNextRefDoc()
      {
         StepOutIfCurrentTargetTypeOf<RefDoc>();
          ServReq servReq = GetTarget<ServReq>();
         System.Collections.IEnumerator enumerator = servReq.RefDocEnumerator;
         return TargetNext(servReq.__RefDocCollection, ref enumerator);
      }

      /// <summary>
      /// Returns the RefDoc content as text and returns an empty string when the RefDoc has no
      /// content. Text is read from the stream produced by GetRefDocStream, rewound to its start.
      /// </summary>
      public void GetRefDoc(out DateTime? issueDate, out String msgType, out String id, 
          out String mimeType, out String description, out String compression, 
          out String fileReference, out string content)
      {
          MemoryStream stream;
          GetRefDocStream(out issueDate, out msgType, out id, out mimeType, out description, 
              out compression, out fileReference, out stream);

          // The stream is null when the RefDoc has no content element or its outer XML is empty.
          if (stream != null)
          {
              stream.Position = 0;
              content = new StreamReader(stream).ReadToEnd();
          }
          else
              content = "";
      }

      /// <summary>
      /// The caller is responsible of freeing this stream. 
      /// </summary>
      public void GetRefDocStream(out DateTime? issueDate, out String msgType, out String id,
          out String mimeType, out String description, out String compression, 
          out String fileReference, out MemoryStream content)
      {
          // Only the first element of Content.Any is exported, which matches
          // AddRefDocStreamTarget, since it stores a single element.
          RefDoc refDoc = GetTarget<RefDoc>();
          content = null;
          if (refDoc.__Content != null && refDoc.__Content.Any != null && refDoc.__Content.Any.Length > 0)
          {
              content = XmlElementToMemoryStream(refDoc.__Content.Any[0]);
          }
          fileReference = refDoc.__FileReference;
          compression = GetCSValue(refDoc.__Compression);
          description = refDoc.__Description;
          mimeType = refDoc.__MimeType;
          id = refDoc.__Id;
          msgType = GetCSValue(refDoc.__MsgType);
          issueDate = GetTSValue(refDoc.__IssueDate);
      }

      /// <summary>
      /// The caller is responsible of freeing this stream. If the element is empty,
      /// a null value is returned. 
      /// </summary>
      /// <param name="content">An XmlElement containing the XML you want to transform 
      /// to a Stream. Example: refDoc.__Content.Any[0] .</param>
      protected static MemoryStream XmlElementToMemoryStream(XmlElement content)
      {
         // An element with empty outer XML gives null rather than an empty stream.
         string xmlString = content.OuterXml;
         if (string.IsNullOrEmpty(xmlString))
            return null;

         // The element is re-parsed into its own document, so it is written out as a standalone
         // document rather than a fragment of the message.
         XmlDocument xmlDoc = new XmlDocument();
         xmlDoc.LoadXml(xmlString);
         MemoryStream stream = new MemoryStream();
         XmlWriter writer = XmlWriter.Create(stream);
         xmlDoc.WriteTo(writer);
         // Flushing moves the writer's buffered output into the stream. Without it the stream
         // could be missing its last bytes.
         writer.Flush();
         // Rewinds the stream so the caller can read from the start without seeking.
         stream.Seek(0, SeekOrigin.Begin);
         return stream;
      }

      /// <summary>
      /// The content text is encoded as UTF-8 and handed on as a stream. It must therefore be
      /// non-null and well-formed XML, because the stream is parsed as XML when stored.
      /// </summary>
      public void AddRefDocTarget(DateTime? issueDate, String msgType, String id, String mimeType, String description, String compression,
          String fileReference, String content)
      {
          byte[] bytes = Encoding.GetEncoding("UTF-8").GetBytes(content);
          AddRefDocStreamTarget(issueDate, msgType, id, mimeType, description, compression,
              fileReference, new MemoryStream(bytes));
      }

      /// <summary>
      /// Creates a RefDoc on the current ServReq and makes it the target. Non-null content is
      /// parsed as XML and its root element becomes the RefDoc's only content element. Content that
      /// is not XML throws, and the RefDoc is not added. A null content leaves __Content unset.
      /// </summary>
      public void AddRefDocStreamTarget(DateTime? issueDate, String msgType, String id, String mimeType, String description, String compression,
          String fileReference, MemoryStream content)
      {
          ServReq servReq = GetTarget<ServReq>();
          RefDoc refDoc = new RefDoc();
          refDoc.__IssueDate = GetTS(issueDate);
          refDoc.__MsgType = GetCS(MessageCode.KithCode.code_8114_TypeDokumentreferanse, msgType);
          refDoc.__Id = id;
          refDoc.__MimeType = mimeType;
          refDoc.__Description = description;
          refDoc.__Compression = GetCS(MessageCode.KithCode.code_1204_Komprimeringsalgoritme, compression);
          refDoc.__FileReference = fileReference;
          if (content != null)
          {
              XmlDocument xmlDoc = new XmlDocument();
              // With no resolver, loading the content does not fetch external DTDs or entities
              // that it references.
              xmlDoc.XmlResolver = null;
              xmlDoc.Load(content);
              refDoc.__Content = new Content();
              refDoc.__Content.Any = new XmlElement[1];
              refDoc.__Content.Any[0] = xmlDoc.DocumentElement;
          }
          CollectionHelper.InitCollection(ref servReq.__RefDocCollection);
          // The target pushed is the RefDoc returned by Add.
          PushTarget(servReq.__RefDocCollection.Add(refDoc));
      }

        #endregion

        #region internal Set methods (used by SetAppRec)

        /// <summary>
        /// Copies the current HCP into the AppRec. The address is copied first, then either the
        /// Inst with its additional ids, departments and persons, or, when there is no Inst, the
        /// HCProf. The HCP must be the current target. The two handlers' stacks are kept level:
        /// each child added to appRec is closed with appRec.StepOut when this handler steps out of
        /// the matching node.
        /// </summary>
        private void SetHCP(AppRec.Interfaces.IAppRecHandler appRec)
         {
            if (TargetAddress())
            {
               string type;
               string streetAdr;
               string postalCode;
               string city;
               string county;
               string country;
               string cityDistr;
               GetAddress(out type, out streetAdr, out postalCode, out city, out county, out country, out cityDistr);
               appRec.AddAddress(type, streetAdr, postalCode, city, county, country);
               // Returns to the HCP so that TargetInst below can resolve its parent.
               StepOut();
            }
            if (TargetInst())
            {
               string name;
               string id;
               string typeId;
               GetInst(out name, out id, out typeId);
               appRec.AddInst(name, id, typeId);
               string idAdd;
               string typeIdAdd;
               // Drains the Inst's additional-id enumerator so the copy loop starts at its first
               // entry.
               while (GetNextAdditionalId(out idAdd, out typeIdAdd))
               {
                  // do nothing
               }
               while (GetNextAdditionalId(out idAdd, out typeIdAdd))
               {
                  appRec.AddAdditionalId(idAdd, typeIdAdd);
               }
               // Runs the Dept cursor to its end before copying, so every department is copied
               // even if an earlier walk stopped mid-way.
               while (TargetNextDept())
               {
                  // do nothing 
               }
               while (TargetNextDept())
               {
                  string type2;
                  string name2;
                  string id2;
                  string typeId2;
                  GetDept(out type2, out name2, out id2, out typeId2);
                  appRec.AddDept(type2, name2, id2, typeId2);
                  string idAdd2;
                  string typeIdAdd2;
                  while (GetNextAdditionalId(out idAdd2, out typeIdAdd2))
                  {
                      // do nothing
                  }
                  while (GetNextAdditionalId(out idAdd2, out typeIdAdd2))
                  {
                      appRec.AddAdditionalId(idAdd2, typeIdAdd2);
                  }
                  // Closes the Dept just added to the AppRec, so the next AddDept attaches to the
                  // Inst there rather than nesting.
                  appRec.StepOut();

                  // Steps out of the Dept here as well. The next TargetNextDept then finds Inst
                  // already targeted.
                  StepOut();
               }
               // The same drain-then-copy pattern is used for the Inst's health-care persons, each
               // with its own additional ids.
               while (TargetNextHCPerson())
               {
                  // do nothing 
               }
               while (TargetNextHCPerson())
               {
                  string type2;
                  string id2;
                  string typeId2;
                  GetHCPerson(out type2, out id2, out typeId2);
                  appRec.AddHCPerson(type2, id2, typeId2);
                  string idAdd3;
                  string typeIdAdd3;
                  while (GetNextAdditionalId(out idAdd3, out typeIdAdd3))
                  {
                      // do nothing
                      }
                  while (GetNextAdditionalId(out idAdd3, out typeIdAdd3))
                  {
                      appRec.AddAdditionalId(idAdd3, typeIdAdd3);
                  }

                  appRec.StepOut();

                  StepOut();
               }
               // With an Inst present, the HCProf branch is skipped, so at most one of the two is
               // copied.
               return;
            }
            // Reached only when the HCP has no Inst. The HCProf and its additional ids are copied,
            // and it is not stepped out of here because the caller restores the stack.
            if (TargetHCProf())
            {
               string type;
               string type2;
               string id;
               string typeId;
               GetHCProf(out type, out type2, out id, out typeId);
               appRec.AddHCProf(type, type2, id, typeId);
               string idAdd;
               string typeIdAdd;
               while (GetNextAdditionalId(out idAdd, out typeIdAdd))
               {
                  // do nothing
                  }
               while (GetNextAdditionalId(out idAdd, out typeIdAdd))
               {
                  appRec.AddAdditionalId(idAdd, typeIdAdd);
               }
            }
         }

        #endregion

        #region other string targeting methods

         /// <summary>
         /// Always discards the current stack and leaves [root, ServReq], which makes it the usual
         /// first step of any navigation.
         /// </summary>
         public void TargetServReq()
         {
             PushServReq();
         }

         /// <summary>
         /// Pushes the Patient of the current IPatientParent. Patient treats a false result from
         /// PushTarget as a missing Patient.
         /// </summary>
         public bool TargetPatient()
         {
            IPatientParent parent = GetTarget<IPatientParent>();
             return PushTarget(parent.Patient);
         }

         public bool TargetRequester()
         {
            IRequesterParent parent = GetTarget<IRequesterParent>();
            return PushTarget(parent.Requester);
        }

         public bool TargetServProvider()
         {
            IServProviderParent parent = GetTarget<IServProviderParent>();
            return PushTarget(parent.ServProvider);
        }

         public bool TargetHCP()
         {
            IHCPParent parent = GetTarget<IHCPParent>();
            return PushTarget(parent.Hcp);
        }

         public bool TargetInst()
         {
            IInstParent parent = GetTarget<IInstParent>();
             return PushTarget(parent.Inst);
         }

         public bool TargetHCProf()
         {
            IHCProfParent parent = GetTarget<IHCProfParent>();
            return PushTarget(parent.HCProf);
        }

         /// <summary>
         /// Stepping out of a current Dept first means repeated calls visit sibling departments
         /// under the same Inst rather than looking inside the Dept.
         /// </summary>
         public bool TargetNextDept()
         {
            StepOutIfCurrentTargetTypeOf<Dept>();
            IDeptCollectionParent parent = GetTarget<IDeptCollectionParent>();
            System.Collections.IEnumerator enumerator = parent.DeptEnumerator;
            return TargetNext(parent.DeptCollection, ref enumerator);
        }

         public bool TargetNextHCPerson()
         {
            StepOutIfCurrentTargetTypeOf<HCPerson>();
            IHCPersonCollectionParent parent = GetTarget<IHCPersonCollectionParent>();
            System.Collections.IEnumerator enumerator = parent.HCPersonEnumerator;
            return TargetNext(parent.HCPersonCollection, ref enumerator);
        }

         /// <summary>
         /// Same stepping pattern as TargetNextDept, over the ServReq's free-text reasons.
         /// </summary>
         public bool TargetNextReasonAsText()
         {
             StepOutIfCurrentTargetTypeOf<ReasonAsText>();
             ServReq servReq = GetTarget<ServReq>();
            System.Collections.IEnumerator enumerator = servReq.ReasonAsTextEnumerator;
             return TargetNext(servReq.ReasonAsTextCollection, ref enumerator);
         }

         public void GetReasonAsText(out String heading, out String textResultValue)
         {
             ReasonAsText reasonAsText = GetTarget<ReasonAsText>();
             textResultValue = reasonAsText.__TextResultValue != null ? 
                 reasonAsText.__TextResultValue.ToString() : null;
             heading = GetCSValue(reasonAsText.__Heading);
         }

         /// <summary>
         /// Appends a free-text reason to the current ServReq and makes it the target.
         /// </summary>
         public void AddReasonAsTextTarget(String heading, String textResultValue)
         {
             ServReq servReq = GetTarget<ServReq>();
             ReasonAsText reasonAsText = new ReasonAsText();
             reasonAsText.__Heading = GetCS(MessageCode.KithCode.code_8231_typeTekstsvar, heading);
             reasonAsText.__TextResultValue = textResultValue;
             CollectionHelper.InitCollection(ref servReq.__ReasonAsTextCollection);
             servReq.__ReasonAsTextCollection.Add(reasonAsText);
             PushTarget(reasonAsText);
         }


         /// <summary>
         /// Pushes the Address of the current parent. SetHCP uses the result to decide whether an
         /// address exists to copy.
         /// </summary>
         public bool TargetAddress()
         {
            IAddressParent parent = GetTarget<IAddressParent>();
             return PushTarget(parent.Address);
         }

        #endregion
    }
}
