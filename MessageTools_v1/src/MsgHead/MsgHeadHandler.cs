/*
 * Wraps one MsgHead envelope, either deserialized from a stream or built empty, and lets callers
 * read and build it by moving a target stack that is inherited from MessageHandler. The private
 * Push methods clear that stack and rebuild the path from the root down to the element asked for.
 * So every Target call, and every GetMsgInfo call, discards whatever was targeted before. Public
 * getters therefore save the stack under one shared restore key and restore it before returning.
 * Add...Target methods attach new elements and leave them targeted, so that follow-up calls fill
 * them in. Other helpers move payload XML between document content and streams, sign the envelope,
 * and copy sender or receiver details into an AppRec reply.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MessageCodes;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead
{
    using MsgHead = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead.XmlClasses.MsgHead;

    public class MsgHeadHandler : MessageHandler, IMsgHeadHandler
    {
        /// <summary>
        /// Single key shared by every getter here that saves the target stack before navigating and
        /// restores it before returning.
        /// </summary>
        private const string restorePoint = "MsgHeadHandlerRestorePoint";
        /// <summary>
        /// Root of the message. It is set once by a constructor and returned as RootNode, so all
        /// navigation, serialization and edits act on this one instance.
        /// </summary>
        private readonly MsgHead _msgHead;
        /// <summary>
        /// Enumerator kept between calls so that each TargetNextOtherReceiver call hands TargetNext
        /// the same iteration state and moves one receiver further.
        /// </summary>
        private IEnumerator _enumOtherReceiver;
        /// <summary>
        /// Enumerator kept between calls so that each TargetNextDocument call moves one document
        /// further through the document collection.
        /// </summary>
        private IEnumerator _enumDocument;


        protected override object RootNode
        {
            get { return _msgHead; }
        }

        protected override System.Xml.Schema.XmlSchemaSet SchemaSet
        {
            get
            {
                // A new set is built on each access. The resolver serves schema includes, and the
                // XML signature schema is added alongside the MsgHead schema because the envelope
                // carries a signature element.
                XmlSchemaSet sset = new XmlSchemaSet();
                sset.XmlResolver = new XmlResourceResolver();
                sset.Add(Namespaces.XmlDSIG.schema);
                sset.Add(Namespaces.MsgHead_2006_05_24.schema);
                return sset;
            }
        }

        public MsgHeadHandler(System.IO.Stream ms, bool verifySchema)
        {
            // The verifySchema flag is passed straight to DeserializeMessage. If deserialization
            // yields null, PushMsgHead throws MandatoryTagMissingException, so a constructed
            // handler always has a root.
            _msgHead = DeserializeMessage<MsgHead>(ms, verifySchema);
            PushMsgHead();
        }

        public MsgHeadHandler()
        {
            // An empty root is targeted at once, so a caller can go straight on to
            // AddMsgInfoTarget or AddDocumentTarget.
            _msgHead = new MsgHead();
            PushMsgHead();
        }

        private MsgHead PushMsgHead()
        {
            // Clearing first makes every Push method build its path from the root, whatever was
            // targeted before. A caller that needs its deeper target back must save it under a
            // restore point.
            TargetStack.Clear();
            if (_msgHead == null)
                throw new MandatoryTagMissingException("MsgHead");
            TargetStack.Push(_msgHead);
            return _msgHead;
        }

        private MsgInfo PushMsgInfo()
        {
            // Afterwards the stack holds MsgHead then MsgInfo. It throws when the envelope has no
            // MsgInfo, for example on a new handler before AddMsgInfoTarget.
            MsgHead msgHead = PushMsgHead();
            if (msgHead.__MsgInfo == null)
                throw new MandatoryTagMissingException("MsgInfo");
            TargetStack.Push(msgHead.__MsgInfo);
            return msgHead.__MsgInfo;
        }

        private void PushSender()
        {
            // Afterwards the stack holds MsgHead, MsgInfo and Sender, and the call throws if any
            // of the three is missing.
            MsgInfo msgInfo = PushMsgInfo();
            if (msgInfo.__Sender == null)
                throw new MandatoryTagMissingException("MsgInfo.Sender");
            TargetStack.Push(msgInfo.__Sender);
        }

        private void PushReceiver()
        {
            // Afterwards the stack holds MsgHead, MsgInfo and Receiver, and the call throws if any
            // of the three is missing.
            MsgInfo msgInfo = PushMsgInfo();
            if (msgInfo.__Receiver == null)
                throw new MandatoryTagMissingException("MsgInfo.Receiver");
            TargetStack.Push(msgInfo.__Receiver);
        }


        #region IMessageHandler Members

        public MessageType MessageType
        {
            get { return MessageType.HODEMELDING; }
        }

        public MessageVersion MessageVersion
        {
            get { return MessageVersion.v12; }
        }

        /// <summary>
        /// Validation is done by serializing with the validation flag set, as in the sibling handlers.
        /// </summary>
        public void Validate()
        {
            SerializeMessage(true);
        }

        #endregion

        #region Xml serialization
        protected override string SerializeToNamespace
        {
            get { return "http://www.kith.no/xmlstds/msghead/2006-05-24"; }
        }
        #endregion

        #region ICommonMessage Members
        public string ExternalMessageTypeId
        {
            get
            {
                // GetMsgInfo moves the target to MsgInfo, so the caller's target is saved here and
                // put back afterwards.
                SaveTargetStack(restorePoint);
                string id1, id2, id3, id4, attachmentInfo;
                string id5;
                string id6;
                string version;
                DateTime genDate;

                // The out values come back by position: id1 is type, id2 is msgId, id3 is
                // processing status, id4 is priority, id5 is ack, id6 is refToParent and
                // attachmentInfo is refToConversation. The sibling getters below make the same
                // call and each keeps one of these values.
                GetMsgInfo(out id1, out version, out genDate, out id2, out id3, out id4, out id5, out id6, out attachmentInfo);

                RestoreTargetStack(restorePoint);
                return id1;
            }
        }

        public DateTime? DateOfBirth
        {
            get
            {
                SaveTargetStack(restorePoint);
                // The patient is looked up under MsgInfo. Null is returned when the message has no
                // patient.
                TargetMsgInfo();
                if (!TargetPatient())
                {
                    return null;
                }
                string fname, mname, lname, id2, tid2;
                DateTime? dateOfBirth;

                // Reads the birth-date field stored directly on the patient. It is the fallback
                // when no usable FNR ident is found.
                GetPerson(out fname, out mname, out lname, out dateOfBirth, out id2, out tid2);

                string id, typeId, kode;
                while (GetNextIdentWithKodeverk(out id, out typeId, out kode)) ;
                while (GetNextIdentWithKodeverk(out id, out typeId, out kode))
                {
                    // Only an exact, case-sensitive "FNR" with a non-empty value is converted.
                    // Fodselsnummer, by contrast, upper-cases the type and also accepts DNR and
                    // HNR.
                    if (typeId == "FNR" && !string.IsNullOrEmpty(id))
                    {
                        RestoreTargetStack(restorePoint);
                        return Tools.Converter.ToDateOfBirth(id);
                    }
                }

                RestoreTargetStack(restorePoint);
                return dateOfBirth;
            }
        }

        public string Personnummer
        {
            get
            {
                // Delegates to Fodselsnummer, which saves and restores the target stack itself.
                string fnr = Fodselsnummer;    //11 siffer
                if (fnr == null || fnr.Length != 11)
                    return null;
                // Keeps the last five of the eleven characters. For example "01020312345" gives
                // "12345"; a null value or any other length gives null.
                return fnr.Substring(6, 5);
            }
        }

        public string Fodselsnummer
        {
            get
            {
                SaveTargetStack(restorePoint);
                TargetMsgInfo();
                if (!TargetPatient())
                {
                    return null;
                }
                string id, typeId, kode;
                while (GetNextIdentWithKodeverk(out id, out typeId, out kode)) ;
                string fnr = null;
                while (GetNextIdentWithKodeverk(out id, out typeId, out kode))
                {
                    // Upper-casing makes the type match case-insensitive, so "fnr", "Dnr" and
                    // "HNR" all qualify. The first qualifying ident wins.
                    string typeUpper = typeId != null ? typeId.ToUpper() : null;
                    if (typeUpper == "FNR" || typeUpper == "DNR" || typeUpper == "HNR")
                    {
                        fnr = id;
                        while (GetNextIdentWithKodeverk(out id, out typeId, out kode)) ;
                        RestoreTargetStack(restorePoint);
                        return fnr;
                    }
                }

                RestoreTargetStack(restorePoint);
                return null;
            }
        }


        public string MessageId
        {
            get
            {
                SaveTargetStack(restorePoint);
                string id1, id2, id3, id4, attachmentInfo;
                string id5;
                string id6;
                string version;
                DateTime genDate;

                GetMsgInfo(out id1, out version, out genDate, out id2, out id3, out id4, out id5, out id6, out attachmentInfo);

                RestoreTargetStack(restorePoint);
                // id2 is the MsgId field of MsgInfo.
                return id2;
            }
        }

        /// <summary>
        /// Reference to the overlying envelope
        /// </summary>
        public string RefToParent
        {
            get
            {
                SaveTargetStack(restorePoint);
                string id1, id2, id3, id4, attachmentInfo;
                string id5;
                string id6;
                string version;
                DateTime genDate;

                GetMsgInfo(out id1, out version, out genDate, out id2, out id3, out id4, out id5, out id6, out attachmentInfo);

                RestoreTargetStack(restorePoint);
                // id6 is ConversationRef.RefToParent. It is null when the message has no
                // ConversationRef.
                return id6;
            }
        }

        public string RefToConversation
        {
            get
            {
                SaveTargetStack(restorePoint);
                string id1, id2, id3, id4, attachmentInfo;
                string id5;
                string id6;
                string version;
                DateTime genDate;

                GetMsgInfo(out id1, out version, out genDate, out id2, out id3, out id4, out id5, out id6, out attachmentInfo);

                RestoreTargetStack(restorePoint);
                // This is ConversationRef.RefToConversation, the last out value of GetMsgInfo. It
                // is null when there is no ConversationRef.
                return attachmentInfo;
            }
        }


        public DateTime MessageDate
        {
            get
            {
                SaveTargetStack(restorePoint);
                string id1, id2, id3, id4, attachmentInfo;
                string id5;
                string id6;
                string version;
                DateTime genDate;

                GetMsgInfo(out id1, out version, out genDate, out id2, out id3, out id4, out id5, out id6, out attachmentInfo);

                RestoreTargetStack(restorePoint);
                // GenDate is a non-nullable DateTime, so a message without a usable date still
                // returns whatever value MsgInfo holds.
                return genDate;
            }
        }

        #endregion

        #region ICommonHandler Members
        protected override string XsltResourceName()
        {
            // Each level from the root down to the first payload element is checked in turn. A
            // message without a payload in its first document gets no stylesheet name (null) at
            // all.
            if (_msgHead == null ||
                _msgHead.__DocumentCollection == null ||
                _msgHead.__DocumentCollection.Count == 0 ||
                _msgHead.__DocumentCollection[0] == null ||
                _msgHead.__DocumentCollection[0].__RefDoc == null ||
                _msgHead.__DocumentCollection[0].__RefDoc.__Content == null ||
                _msgHead.__DocumentCollection[0].__RefDoc.__Content.Any == null ||
                _msgHead.__DocumentCollection[0].__RefDoc.__Content.Any.Length == 0 ||
                _msgHead.__DocumentCollection[0].__RefDoc.__Content.Any[0] == null)
                return null;

            try
            {
                // The payload element becomes a stream and is auto-detected without schema
                // verification. Any exception, whether from an unknown type or invalid XML, is
                // swallowed and falls through to the default.
                System.IO.MemoryStream payloadStream = XmlElementToMemoryStream(_msgHead.__DocumentCollection[0].__RefDoc.__Content.Any[0]);
                IMessage msgHandler = MessageSerializer.DeserializeMessageAutoDetect(payloadStream, false);
                if (msgHandler is MessageHandler)
                {
                    return GetXsltResourceName((MessageHandler)msgHandler);
                }
            }
            catch (Exception)
            {
                // Payload type unknown or payload is invalid
            }

            // The envelope's own stylesheet is used when the payload cannot be parsed or its
            // handler is not a MessageHandler.
            return "Hodemelding2html.xsl";
        }

        protected override string SchemaLocation
        {
            get { return "MsgHead-v1_2.xsd"; }
        }
        #endregion

        #region IKithMessage Members
        public void SenderTopOrg(out string name, out string id, out string typeId)
        {
            SaveTargetStack(restorePoint);
            // Organisation lookups start from Sender, so the name read is the sender's top-level
            // organisation.
            TargetSender();
            if (!TargetOrganisation())
            {
                name = null;
                id = null;
                typeId = null;
                return;
            }

            string parentId;
            GetOrganisation(out name, out parentId);
            // Only the first ident of the organisation is returned. The loop below runs through
            // the rest without keeping them.
            GetNextIdent(out id, out typeId);

            string _id, _typeId;
            while (GetNextIdent(out _id, out _typeId)) ;

            RestoreTargetStack(restorePoint);
        }

        public void SenderOrgAndDept(out string nameOrg, out string nameDept)
        {
            SaveTargetStack(restorePoint);
            TargetSender();

            // Returns with both names null when the sender has no organisation.
            if (!TargetOrganisation())
            {
                nameOrg = null;
                nameDept = null;
                return;
            }

            string parentId;
            GetOrganisation(out nameOrg, out parentId);

            // A second TargetOrganisation call steps one level below the top organisation. The
            // name read there is reported as the department.
            if (!TargetOrganisation())
            {
                nameDept = null;
                return;
            }
            GetOrganisation(out nameDept, out parentId);
            RestoreTargetStack(restorePoint);
        }

        public void SenderIds(out OrgInst orgInst)
        {
            SaveTargetStack(restorePoint);
            TargetSender();
            // Collects the sender's organisation chain with all its idents. The result is null
            // when the sender has no organisation.
            orgInst = GetAllOrgIdsFromHCP();
            RestoreTargetStack(restorePoint);
        }

        /// <summary>
        /// UC 2.2 Verifisere avsenders initialer
        /// </summary>
        public void SenderPerson(out string name, out string id, out string typeId)
        {
            // The out values are set to null first, so they stay null when no organisation level
            // carries a healthcare professional.
            name = null;
            id = null;
            typeId = null;

            SaveTargetStack(restorePoint);
            TargetSender();
            // Each pass goes one organisation level deeper and stops at the first level that has a
            // healthcare professional.
            while (TargetOrganisation())
            {
                if (TargetHCP())
                {
                    string id1;
                    string type;
                    string fName;
                    string mName;
                    string lName;
                    DateTime? dateOfBirth;
                    string gender;
                    string description;
                    // Note the argument order: last, middle, then first name.
                    GetHCP(out id1, out type, out lName, out mName, out fName, out dateOfBirth, out gender, out description);
                    // The professional's first ident fills id and typeId. The description variable
                    // is reused as a throwaway for the code-list value.
                    GetNextIdentWithKodeverk(out id, out typeId, out description);
                    // Names are joined with trailing spaces. First name "A" with last name "B"
                    // gives "A B", while first name "A" alone gives "A " with the trailing space
                    // kept.
                    if (!string.IsNullOrEmpty(fName))
                        name = name + fName + " ";
                    if (!string.IsNullOrEmpty(mName))
                        name = name + mName + " ";
                    if (!string.IsNullOrEmpty(lName))
                        name = name + lName;

                    string _id, _typeId, _kode;
                    while (GetNextIdentWithKodeverk(out _id, out _typeId, out _kode)) ;

                    break;
                }
            }
            RestoreTargetStack(restorePoint);
        }

        /// <summary>
        /// UC 1.2 Verifisere header som mottaker
        /// Registrere motta kvittering
        /// Registrere motta svar
        /// Verifisere mottakers initialer
        /// </summary>
        public void ReceiverTopOrg(out string name, out string id, out string typeId)
        {
            SaveTargetStack(restorePoint);
            TargetReceiver();
            // Mirrors SenderTopOrg, but starts from Receiver.
            if (!TargetOrganisation())
            {
                name = null;
                id = null;
                typeId = null;
                return;
            }

            string parentId;
            GetOrganisation(out name, out parentId);
            GetNextIdent(out id, out typeId);

            string _id, _typeId;
            while (GetNextIdent(out _id, out _typeId)) ;

            RestoreTargetStack(restorePoint);
        }

        public void ReceiverOrgAndDeptWithHER(out string nameOrg, out string nameDept, out string idDept)
        {
            SaveTargetStack(restorePoint);
            TargetReceiver();

            if (!TargetOrganisation())
            {
                nameOrg = null;
                nameDept = null;
                idDept = null;
                return;
            }

            string parentId;
            GetOrganisation(out nameOrg, out parentId);

            // If there is no department level, nameDept and idDept stay null, but nameOrg is still
            // returned.
            if (!TargetOrganisation())
            {
                nameDept = null;
                idDept = null;
            }
            else
            {
                GetOrganisation(out nameDept, out parentId);
                idDept = null;
                //sjekk ident som har typeId HER
                string id, typeId;
                // All department idents are scanned. The match on "HER" is case-sensitive, and
                // when several match, the last one is kept.
                while (GetNextIdent(out id, out typeId))
                {
                    if (typeId == "HER")
                        idDept = id;
                }
            }
            RestoreTargetStack(restorePoint);
        }

        public void RecipientIds(out OrgInst orgInst, out List<OrgInst> others)
        {
            SaveTargetStack(restorePoint);
            // The main receiver's organisation chain is read first, then the chain of each
            // OtherReceiver in collection order.
            TargetReceiver();
            orgInst = GetAllOrgIdsFromHCP();
            others = new List<OrgInst>();
            while (TargetNextOtherReceiver()) ;
            // Each call resets the path to MsgInfo and targets the next OtherReceiver. An
            // OtherReceiver without an organisation adds a null entry.
            while (TargetNextOtherReceiver())
                others.Add(GetAllOrgIdsFromHCP());
            RestoreTargetStack(restorePoint);
        }

        /// <summary>
        /// UC 1.2 Verifisere header som mottaker
        /// Registrere motta kvittering
        /// Registrere motta svar
        /// Verifisere mottakers initialer
        /// </summary>
        public void ReceiverPerson(out string name, out string id, out string typeId)
        {
            // Same search as SenderPerson, but starting from Receiver. The first organisation
            // level with a healthcare professional supplies the name and first ident.
            name = null;
            id = null;
            typeId = null;

            SaveTargetStack(restorePoint);
            TargetReceiver();
            while (TargetOrganisation())
            {
                if (TargetHCP())
                {
                    string id1;
                    string type;
                    string fName;
                    string mName;
                    string lName;
                    DateTime? dateOfBirth;
                    string gender;
                    string description;
                    GetHCP(out id1, out type, out lName, out mName, out fName, out dateOfBirth, out gender, out description);
                    GetNextIdentWithKodeverk(out id, out typeId, out description);
                    if (!string.IsNullOrEmpty(fName))
                        name = name + fName + " ";
                    if (!string.IsNullOrEmpty(mName))
                        name = name + mName + " ";
                    if (!string.IsNullOrEmpty(lName))
                        name = name + lName;
                    string _id, _typeId, _description;
                    while (GetNextIdentWithKodeverk(out _id, out _typeId, out _description)) ;
                    break;
                }
            }
            RestoreTargetStack(restorePoint);
        }

        /// <summary>
        /// UC 1.2 Registrere motta svar
        /// UC 3.2 registrere motta alle rapporter
        /// </summary>
        public bool Patient(out string name, out DateTime? birthDate)
        {
            SaveTargetStack(restorePoint);
            TargetMsgInfo();
            // Returns false, with both outputs null, when MsgInfo has no patient.
            if (!TargetPatient())
            {
                name = null;
                birthDate = null;
                return false;
            }

            string fname;
            string mname;
            string lname;
            string id, tid;

            // Note the argument order: last, middle, then first name.
            GetPatient(out lname, out mname, out fname, out birthDate, out id, out tid);

            // Parts are joined with single spaces and no trailing space. For example "A", empty
            // and "C" give "A C", and "A" alone gives "A".
            name = "";
            if (!string.IsNullOrEmpty(fname))
                name += fname;
            if (!string.IsNullOrEmpty(mname))
            {
                if (!string.IsNullOrEmpty(name))
                    name += " ";
                name += mname;
            }
            if (!string.IsNullOrEmpty(lname))
            {
                if (!string.IsNullOrEmpty(name))
                    name += " ";
                name = name + lname;
            }
            RestoreTargetStack(restorePoint);
            return true;
        }

        protected OrgInst GetAllOrgIdsFromHCP()
        {
            // Works from whatever element is currently targeted, such as Sender, Receiver or an
            // OtherReceiver. It returns null when that element has no organisation.
            if (!TargetOrganisation())
                return null;
            string parentOrg;
            string orgName;
            GetOrganisation(out orgName, out parentOrg);

            string IdValue, IdType;
            List<Identifier> idents = new List<Identifier>();
            while (GetNextIdent(out IdValue, out IdType)) ;
            while (GetNextIdent(out IdValue, out IdType))
            {
                // Idents missing either a value or a type are dropped, not stored half-empty.
                if (IdValue != null && IdType != null)
                    idents.Add(new Identifier(IdValue, IdType));
            }
            var mainOrg = new OrgIdent(orgName, idents);
            var orgIdents = new List<OrgIdent>();
            // Each further TargetOrganisation call goes one level deeper. Every nested level
            // becomes its own OrgIdent, in order from the top down.
            while (TargetOrganisation())
            {
                GetOrganisation(out orgName, out parentOrg);
                idents = new List<Identifier>();
                while (GetNextIdent(out IdValue, out IdType)) ;
                while (GetNextIdent(out IdValue, out IdType))
                {
                    if (IdValue != null && IdType != null)
                        idents.Add(new Identifier(IdValue, IdType));
                }
                orgIdents.Add(new OrgIdent(orgName, idents));
            }
            return new OrgInst(mainOrg, orgIdents);
        }
        #endregion

        #region Certificate helper functions
        public static string GetDisplayString(System.Security.Cryptography.X509Certificates.X509Certificate2 cert)
        {
            string cn = GetCN(cert);
            string serial = cert.SerialNumber;
            string type = GetCertType(cert);
            // Validity dates use the current culture's short date pattern, so the text varies
            // between machines.
            string notBefore = cert.NotBefore.ToString("d", System.Globalization.CultureInfo.CurrentCulture);
            string notAfter = cert.NotAfter.ToString("d", System.Globalization.CultureInfo.CurrentCulture);
            return string.Format("CN: {0}, SN: {1}, Type: {2}, Valid: {3} - {4}", cn, serial, type, notBefore, notAfter);
        }

        public static string GetDN(System.Security.Cryptography.X509Certificates.X509Certificate2 cert)
        {
            return cert.SubjectName.Name;
        }

        public static string GetCN(System.Security.Cryptography.X509Certificates.X509Certificate2 cert)
        {
            string dn = GetDN(cert);
            // Captures word characters, whitespace, dots and hyphens after the first "CN=". For
            // example "CN=Test User, O=Org" gives "Test User", while "CN=A+B" gives only "A".
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex("CN=([\\w\\s\\.\\-]*)");
            System.Text.RegularExpressions.Match m = r.Match(dn);
            // Null is returned when the subject has no CN part at all.
            if (!m.Success)
                return null;
            return m.Groups[1].ToString();
        }

        public static string GetCertType(System.Security.Cryptography.X509Certificates.X509Certificate2 cert)
        {
            string certType = "";
            // A certificate is labelled Signing only when it has the non-repudiation key usage.
            // Every other certificate, including one without a key-usage extension, is reported as
            // Encryption.
            if (IsNonRepudiationCert(cert))
                certType = "Signing";
            else
                certType = "Encryption";
            return certType;
        }

        public static string GetIssuer(System.Security.Cryptography.X509Certificates.X509Certificate2 cert)
        {
            return cert.Issuer;
        }
        #endregion


        #region Signing and validating
        public void SignUsingSmartCard()
        {
            // Searches the current user's personal store, opened read-only. The finally block
            // below closes the store even when no certificate is found.
            System.Security.Cryptography.X509Certificates.X509Store myStore = new System.Security.Cryptography.X509Certificates.X509Store(System.Security.Cryptography.X509Certificates.StoreName.My, System.Security.Cryptography.X509Certificates.StoreLocation.CurrentUser);
            myStore.Open(System.Security.Cryptography.X509Certificates.OpenFlags.ReadOnly);
            try
            {
                string info = "";
                int count = 0;
                System.Security.Cryptography.X509Certificates.X509Certificate2 signCert = null;

                System.Security.Cryptography.X509Certificates.X509Certificate2Enumerator enumerator = myStore.Certificates.GetEnumerator();
                System.Security.Cryptography.X509Certificates.X509Certificate2 cert;
                while (enumerator.MoveNext())
                {
                    cert = enumerator.Current;
                    count++;
                    if (cert != null)
                    {
                        // Every certificate is listed in the exception text, so a failed search
                        // shows what the store held.
                        info += GetDisplayString(cert) + ", Issuer: " + cert.Issuer + "\r\n";
                        // The issuer test lower-cases the issuer, so the substring match ignores
                        // case. When several certificates qualify, the last one enumerated is
                        // used.
                        if (cert.Issuer.ToLower().Contains("buypass") && IsNonRepudiationCert(cert))
                            signCert = cert;
                    }
                    else
                        info += "Got a certificate object that was (null) from the store.\r\n";
                }

                if (signCert == null)
                {
                    throw new Exception(string.Format("No SignCert found in the user's certificate store. The following ({0}) certificates were found in the certificate store:\r\n{1}", count, info));
                }
                // Signing happens inside the try block, so the store is still open while the
                // selected certificate is in use.
                Sign(signCert);
            }
            finally
            {
                myStore.Close();
            }
        }

        private static bool IsNonRepudiationCert(System.Security.Cryptography.X509Certificates.X509Certificate2 cert)
        {
            // This is the standard X.509 key-usage extension identifier. A certificate without
            // that extension is treated as not non-repudiation.
            const string KeyUsage = "2.5.29.15";
            System.Security.Cryptography.X509Certificates.X509Extension oExt = cert.Extensions[KeyUsage];
            if (oExt == null)
            {
                return false;
            }
            else
            {
                System.Security.Cryptography.X509Certificates.X509KeyUsageExtension oKeyUssageExt = (System.Security.Cryptography.X509Certificates.X509KeyUsageExtension)oExt;
                System.Security.Cryptography.X509Certificates.X509KeyUsageFlags oKeyUsageFlags = oKeyUssageExt.KeyUsages;
                // Only the NonRepudiation bit decides the result; other usage bits are ignored.
                if ((oKeyUsageFlags & System.Security.Cryptography.X509Certificates.X509KeyUsageFlags.NonRepudiation) != 0)
                    return true;
                return false;
            }
        }

        public void Sign(System.Security.Cryptography.X509Certificates.X509Certificate2 signCert)
        {
            // The signature covers the message as serialized at this moment, so edits made after
            // Sign are not covered by it.
            System.IO.MemoryStream ms = SerializeMessage();
            _msgHead.__Signature = XmlDSigPersonalSignature.CreateSignature(ms, signCert);
        }

        public bool IsSigned
        {
            get
            {
                // Reports only whether a signature element is present. It does not check that
                // element against the content.
                if (_msgHead == null || _msgHead.__Signature == null)
                    return false;
                return true;
            }
        }

        public bool VerifySignature(System.Security.Cryptography.X509Certificates.X509Certificate2 signCert)
        {
            using (Tools.XmlDSigHandler _dsig = new Tools.XmlDSigHandler())
            {
                // The current state of the message is re-serialized and checked against the given
                // certificate. The signature handler is disposed when the check returns.
                System.IO.MemoryStream ms = SerializeMessage();
                return _dsig.VerifySignature(ms, null, signCert, false);
            }
        }
        #endregion


        public void GetComMethod(out string comMethod)
        {
            comMethod = null;
            // Works on whichever current target implements IComMethodParent. The out value stays
            // null when no method is set.
            IComMethodParent parent = GetTarget<IComMethodParent>();
            if (parent.ComMethod != null)
                comMethod = parent.ComMethod.__V;
        }

        public void AddComMethod(string comMethod)
        {
            IComMethodParent parent = GetTarget<IComMethodParent>();
            // The value is coded against code list 8235 by GetCS and replaces any existing method.
            parent.ComMethod = GetCS(MessageCode.KithCode.code_8235_Kommunikasjonsmetode, comMethod);
        }


        public void GetDocument(out string contentType, out string contentDescription, out string contentCategory, out string consent, out string annotation, out DateTime? fromDate, out DateTime? toDate, out string oidRef, out string enquiryRefId)
        {
            enquiryRefId = null;
            oidRef = null;
            toDate = null;
            fromDate = null;
            annotation = null;
            consent = null;
            contentCategory = null;
            contentDescription = null;
            contentType = null;


            // The out values are set to null first, so a caller without a targeted Document gets
            // all nulls, not an exception.
            Document document = GetTarget<Document>();
            if (document == null)
                return;

            enquiryRefId = document.__EnquiryRefId;
            oidRef = document.__OidRef;
            if (document.__ToDate != null)
                toDate = DateTime.Parse(document.__ToDate.__V); // kan kastes exceptions
            if (document.__FromDate != null)
                fromDate = DateTime.Parse(document.__FromDate.__V); // kan kastes exceptions
            annotation = document.__Annotation;
            if (document.__Consent != null)
                consent = document.__Consent.__V;
            if (document.__ContentCategory != null)
                contentCategory = document.__ContentCategory.__V;
            contentDescription = document.__ContentDescription;
            if (document.__ContentType != null)
                contentType = document.__ContentType.__V;
        }

    
        public void AddDocumentTarget(string contentType, string contentDescription, string contentCategory, string consent, string annotation, DateTime? fromDate, DateTime? toDate, string oidRef, string enquiryRefId)
        {
            // Resets the path to the root before appending a new Document. The stack then ends
            // MsgHead, Document.
            MsgHead msgHead = PushMsgHead();
            if (msgHead.__DocumentCollection == null)
                msgHead.__DocumentCollection = new DocumentCollection();
            DocumentCollection documentCollection = msgHead.__DocumentCollection;
            Document document = new Document();
            // Content type and category are stored as raw values only when they are non-null.
            // Content description is stored exactly as given, empty strings included.
            if (contentType != null)
            {
                document.__ContentType = new CV();
                document.__ContentType.__V = contentType;
            }
            document.__ContentDescription = contentDescription;
            if (contentCategory != null)
            {
                document.__ContentCategory = new CV();
                document.__ContentCategory.__V = contentCategory;
            }
            // Consent goes through code list 3109. Empty strings for annotation, oidRef and
            // enquiryRefId are stored as null, so those elements are left out.
            document.__Consent = GetCV(MessageCode.KithCode.code_3109_Samtykke, consent);
            document.__Annotation = string.IsNullOrEmpty(annotation)?null:annotation;
            document.__FromDate = GetTS(fromDate);
            document.__ToDate = GetTS(toDate);
            document.__OidRef = string.IsNullOrEmpty(oidRef)?null:oidRef;
            document.__EnquiryRefId = string.IsNullOrEmpty(enquiryRefId)?null:enquiryRefId;
            PushTarget(document);
            documentCollection.Add(document);
        }


        public void GetRefDoc(out DateTime? issueDate, out string msgType, out string documentId, out string mimeType, out string description, out string compression, out string fileReference)
        {
            fileReference = null;
            compression = null;
            description = null;
            mimeType = null;
            documentId = null;
            msgType = null;
            issueDate = null;

            // Requires a Document target, for example from TargetNextDocument. A document without
            // a RefDoc throws MandatoryTagMissingException.
            Document document = GetTarget<Document>();
            RefDoc refDoc = document.__RefDoc;
            if (refDoc == null)
                throw new MandatoryTagMissingException("Document.RefDoc");
            if (refDoc.__IssueDate != null)
                issueDate = DateTime.Parse(refDoc.__IssueDate.__V); // kan kastes exceptions
            if (refDoc.__MsgType != null)
                msgType = refDoc.__MsgType.__V;
            documentId = refDoc.__Id;
            mimeType = refDoc.__MimeType;
            description = refDoc.__Description;
            if (refDoc.__Compression != null)
                compression = refDoc.__Compression.__V;
            fileReference = refDoc.__FileReference;
        }

        public void TargetRefDoc()
        {
            // Pushes onto the current stack without resetting it, so the stack ends Document,
            // RefDoc. A Document must already be targeted.
            Document document = GetTarget<Document>();
            if (document.__RefDoc == null)
                throw new MandatoryTagMissingException("RefDoc");
            PushTarget(document.__RefDoc);
        }


        public void AddRefDocTarget(DateTime? issueDate, string msgType, string documentId, string mimeType, string description, string compression, string fileReference)
        {
            // Any existing RefDoc of the targeted document is replaced, and the new one is left
            // targeted for AddPayload.
            Document document = GetTarget<Document>();

            RefDoc refDoc = new RefDoc();
            // Message type and compression go through code lists 8114 and 1204. Empty string
            // values are stored as null.
            refDoc.__IssueDate = GetTS(issueDate);
            refDoc.__MsgType = GetCS(MessageCode.KithCode.code_8114_TypeDokumentreferanse, msgType);
            refDoc.__Id = string.IsNullOrEmpty(documentId)?null:documentId;
            refDoc.__MimeType = string.IsNullOrEmpty(mimeType) ? null : mimeType;
            refDoc.__Description = string.IsNullOrEmpty(description) ? null : description;
            refDoc.__Compression = GetCS(MessageCode.KithCode.code_1204_Komprimeringsalgoritme, compression);
            refDoc.__FileReference = string.IsNullOrEmpty(fileReference) ? null : fileReference;

            document.__RefDoc = refDoc;
            PushTarget(refDoc);
        }


        public void GetOtherReceiver(out string role, out bool isOrganisation, out bool isPatient, out bool isPerson, out bool isHCP)
        {
            role = null;
            isHCP = false;
            isPerson = false;
            isPatient = false;
            isOrganisation = false;

            // Role is read first. The checks then run in the order organisation, patient, person,
            // healthcare professional, and only the first present kind sets its flag.
            OtherReceiver otherReceiver = GetTarget<OtherReceiver>();
            if (otherReceiver.__RoleReceiver != null)
            {
                role = otherReceiver.__RoleReceiver.__V;
            }
            if (otherReceiver.__Organisation != null)
            {
                isOrganisation = true;
                return;
            }
            if (otherReceiver.__Patient != null)
            {
                isPatient = true;
                return;
            }
            if (otherReceiver.__Person != null)
            {
                isPerson = true;
                return;
            }
            if (otherReceiver.__HealthcareProfessional != null)
            {
                isHCP = true;
                return;
            }
        }

        public void AddOtherReceiverTarget(string role)
        {
            // Resets the path to MsgInfo, appends a new OtherReceiver, and leaves it targeted so
            // its organisation or person can be added next.
            MsgInfo msgInfo = PushMsgInfo();
            if (msgInfo.__OtherReceiverCollection == null)
                msgInfo.__OtherReceiverCollection = new OtherReceiverCollection();
            OtherReceiverCollection otherReceiverCollection = msgInfo.__OtherReceiverCollection;
            OtherReceiver otherReceiver = new OtherReceiver();
            otherReceiver.__RoleReceiver = GetCS(MessageCode.KithCode.code_8112_RolleTilMottaker, role);
            otherReceiverCollection.Add(otherReceiver);
            PushTarget(otherReceiver);
        }


        public void GetMsgInfo(out string type, out string MIGversion, out DateTime genDate, out string msgId, out string processingStatus, out string reqPriority, out string ack, out string refToParent, out string refToConversation)
        {
            refToConversation = null;
            refToParent = null;
            // Leaves MsgInfo targeted. Getters that call this method save and restore the stack
            // themselves.
            MsgInfo msgInfo = PushMsgInfo();

            type = GetCSValue(msgInfo.__Type); // kan kastes exceptions
            MIGversion = msgInfo.__MIGversion;
            genDate = msgInfo.__GenDate;
            msgId = msgInfo.__MsgId;
            processingStatus = GetCSValue(msgInfo.__ProcessingStatus);
            reqPriority = GetCSValue(msgInfo.__RequestedPriority);
            // The four coded fields are read through GetCSValue. Both conversation references stay
            // null when the message has no ConversationRef.
            ack = GetCSValue(msgInfo.__Ack);

            ConversationRef conversationRef = msgInfo.__ConversationRef;
            if (conversationRef != null)
            {
                refToParent = conversationRef.__RefToParent;
                refToConversation = conversationRef.__RefToConversation;
            }
        }

        public void AddMsgInfoWithMsgIdTarget(string msgId, DateTime genDate, string type, string processingStatus, string reqPriority, string ack, string refToParent, string refToConversation)
        {
            MsgHead msgHead = PushMsgHead();
            // Replaces any existing MsgInfo. Empty Sender and Receiver elements are created so
            // that TargetSender and TargetReceiver succeed straight away.
            MsgInfo msgInfo = new MsgInfo();
            msgInfo.GenDate = GetDateTime(genDate);
            msgInfo.__Sender = new Sender();
            msgInfo.__Receiver = new Receiver();

            msgInfo.__Type = GetCS(MessageCode.KithCode.code_8279_MeldingensFunksjon, type);
            // The MIG version text is fixed, matching the schema this handler validates against.
            msgInfo.__MIGversion = "v1.2 2006-05-24";
            msgInfo.__MsgId = msgId;
            msgInfo.__ProcessingStatus = GetCS(MessageCode.KithCode.code_8113_Prosesstatus, processingStatus);
            msgInfo.__RequestedPriority = GetCS(MessageCode.KithCode.code_8115_OnsketSvarprioritet, reqPriority);
            msgInfo.__Ack = GetCS(MessageCode.KithCode.code_7304_Meldingsbekreftelse, ack);

            // ConversationRef is written only when both references are non-null. A single
            // reference on its own is dropped.
            if (refToParent != null && refToConversation != null)
            {
                ConversationRef conversationRef = new ConversationRef();
                conversationRef.__RefToParent = refToParent;
                conversationRef.__RefToConversation = refToConversation;
                msgInfo.__ConversationRef = conversationRef;
            }
            msgHead.__MsgInfo = msgInfo;
            PushTarget(msgInfo);
        }

        public void AddMsgInfoTarget(string type, string processingStatus, string reqPriority, string ack, string refToParent, string refToConversation)
        {
            // Supplies a fresh GUID string as MsgId and the local current time as GenDate.
            AddMsgInfoWithMsgIdTarget(Guid.NewGuid().ToString(), DateTime.Now, type, processingStatus, reqPriority, ack, refToParent, refToConversation);
        }


        public void GetPatientReport(out string documentConnection, out string caseNo)
        {
            caseNo = null;
            documentConnection = null;

            // All out values stay null when no PatientReport is targeted.
            PatientReport patientReport = GetTarget<PatientReport>();
            if (patientReport == null)
                return;
            if (patientReport.__DocumentConnection != null)
                documentConnection = patientReport.__DocumentConnection.__V;
            caseNo = patientReport.__CaseNo;
        }

        /// <summary>
        /// Adds a PatientReport to the MsgHead and targets it.
        /// </summary>
        public void AddPatientReport(string documentConnection, string caseNo)
        {
            // The report is appended under the root and left targeted; its connection value is
            // coded against code list 4702.
            MsgHead msgHead = PushMsgHead();
            if (msgHead.__PatientReportCollection == null)
                msgHead.__PatientReportCollection = new PatientReportCollection();
            PatientReport patientReport = new PatientReport();
            patientReport.__DocumentConnection = GetCS(MessageCode.KithCode.code_4702_Dokumenttilknytning, documentConnection);
            patientReport.__CaseNo = string.IsNullOrEmpty(caseNo) ? null : caseNo;
            msgHead.__PatientReportCollection.Add(patientReport);
            PushTarget(patientReport);
        }


        public void TargetMsgHead()
        {
            // The public Target methods wrap the Push methods, so each one resets the path from
            // the root.
            PushMsgHead();
        }

        public void TargetMsgInfo()
        {
            PushMsgInfo();
        }

        public void TargetSender()
        {
            PushSender();
        }

        public void TargetReceiver()
        {
            PushReceiver();
        }

        public bool TargetNextOtherReceiver()
        {
            // Each call resets the path to MsgInfo. The enumerator kept in the field remembers how
            // far iteration has got.
            MsgInfo msgInfo = PushMsgInfo();
            return TargetNext(msgInfo.__OtherReceiverCollection, ref _enumOtherReceiver);
        }

        public bool TargetNextDocument()
        {
            MsgHead msgHead = PushMsgHead();
            // Returns false without touching the enumerator when the message has no documents.
            if (msgHead.__DocumentCollection == null)
                return false;
            return TargetNext(msgHead.__DocumentCollection, ref _enumDocument);
        }

        public bool TargetNextPatientReport()
        {
            throw new Exception("Patient reports in MsgHead is currently not supported");
        }

        protected override void VerifySchema(System.IO.Stream xmlStream)
        {
            // Validates a separate copy read from the stream, so removing content here leaves
            // _msgHead unchanged.
            MsgHead msgHead = DeserializeMessage<MsgHead>(xmlStream, false);
            
            // Payloads are stripped from top-level documents and from documents inside patient
            // reports, so only the envelope is checked against the MsgHead schema. The |= makes a
            // removal anywhere trigger re-serialization.
            bool removed = RemoveContent(msgHead.__DocumentCollection);
            if (msgHead.__PatientReportCollection != null)
            {
                foreach (PatientReport patientReport in msgHead.__PatientReportCollection)
                {
                    if (patientReport != null)
                    {
                        removed |= RemoveContent(patientReport.__DocumentCollection);
                    }
                }
            }

            if (removed)
            {
                // Re-serialized as UTF-8 in the MsgHead namespace. When nothing was removed, the
                // original stream is validated as it is.
                xmlStream = SerializeMessage(msgHead, "http://www.kith.no/xmlstds/msghead/2006-05-24", null, System.Text.Encoding.UTF8);
            }

            // Deserializing has moved the original stream past its start, so rewinding is needed
            // before base validation.
            xmlStream.Position = 0;
            base.VerifySchema(xmlStream);
        }

        private static bool RemoveContent(DocumentCollection c)
        {
            // Returns true if at least one document lost its content. Null collections and null
            // documents are passed over.
            bool removed = false;
            if (c != null)
            {
                foreach (Document document in c)
                {
                    if(document!=null && document.__RefDoc!=null && document.__RefDoc.__Content!=null)
                    {
                        document.__RefDoc.__Content=null; //fjerne kontent fra valideringen
                        removed = true;
                    }
                }
            }
            return removed;
        }

        protected static System.IO.MemoryStream XmlElementToMemoryStream(XmlElement content)
        {
            //XmlElement må først konverteres til tekst så deretter til xmldoc, XmlElement kan ikke konverteres helt til en XmlDocument direkte.
            string xml = content.OuterXml;
            // Returns null for an element whose outer XML is empty. Otherwise the stream is
            // rewound to position zero before it is returned.
            if (string.IsNullOrEmpty(xml))
                return null;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            XmlWriter writer = XmlWriter.Create(ms);
            doc.WriteTo(writer);
            writer.Flush();
            ms.Seek(0, System.IO.SeekOrigin.Begin);
            return ms;
        }

        /// <summary>
        /// Sets the single document that exists in MsgHead
        /// </summary>
        public void SetMsgHeadPayload(System.IO.MemoryStream xmlPayloadStream)
        {
            // The stream is rewound before loading, so a caller may pass a stream that was just
            // written to.
            xmlPayloadStream.Seek(0, System.IO.SeekOrigin.Begin);
            XmlDocument doc = new XmlDocument();
            doc.Load(xmlPayloadStream);
            XmlElement documentElement = doc.DocumentElement;
            // Only the root element of the payload is kept, and it becomes the first content
            // element of the first document.
            SetSingleContentElement(documentElement);
        }

        /// <summary>
        /// Support for multiple documents in MsgHead
        /// </summary>
        public int PayloadCount
        {
            get
            {
                // Throws MissingMsgHeadContentException, rather than returning zero, when no
                // document collection exists, for example after ClearPayloadList.
                if (_msgHead == null)
                    throw new MissingMsgHeadContentException("msgHead was null");
                if (_msgHead.__DocumentCollection == null)
                    throw new MissingMsgHeadContentException("DocumentCollection was null");
                return _msgHead.__DocumentCollection.Count;
            }
        }

        /// <summary>
        /// Support for multiple documents in MsgHead
        /// </summary>
        public void GetPayloadAtIndex(int index, out System.IO.MemoryStream payload)
        {
            // Each missing level raises MissingMsgHeadContentException naming the level and the
            // index. Only the first element of Content.Any is converted and returned.
            if (_msgHead == null)
                throw new MissingMsgHeadContentException("msgHead was null");
            if (_msgHead.__DocumentCollection == null)
                throw new MissingMsgHeadContentException("DocumentCollection was null");
            if (PayloadCount <= index)
                throw new MissingMsgHeadContentException("Index out of bounds in DocumentCollection. DocumentCollection size: " + _msgHead.__DocumentCollection.Count + ", asked for index: " + index);
            if (_msgHead.__DocumentCollection[index].__RefDoc == null)
                throw new MissingMsgHeadContentException("RefDoc at index \"" + index + "\" was null");
            if (_msgHead.__DocumentCollection[index].__RefDoc.__Content== null)
                throw new MissingMsgHeadContentException("Content at index \"" + index + "\" was null");
            if (_msgHead.__DocumentCollection[index].__RefDoc.__Content.Any == null)
                throw new MissingMsgHeadContentException("Content.Any at index \"" + index + "\" was null");
            if (_msgHead.__DocumentCollection[index].__RefDoc.__Content.Any.Length == 0)
                throw new MissingMsgHeadContentException("Content at index \"" + index + "\" was empty (Content.Any.Lenght == 0)");
            XmlElement element = _msgHead.__DocumentCollection[index].__RefDoc.__Content.Any[0];
            payload = XmlElementToMemoryStream(element);
        }


        private void SetSingleContentElement(XmlElement content)
        {
            // Creates each missing level below the first document. Any existing first element is
            // replaced, and other documents are left as they are.
            if (_msgHead == null)
                throw new MissingMsgHeadContentException("msgHead was null");
            if (_msgHead.__DocumentCollection == null)
                _msgHead.__DocumentCollection = new DocumentCollection();
            if (_msgHead.__DocumentCollection.Count == 0)
                _msgHead.__DocumentCollection.Add(new Document());
            if (_msgHead.__DocumentCollection[0].__RefDoc == null)
                _msgHead.__DocumentCollection[0].__RefDoc = new RefDoc();
            if (_msgHead.__DocumentCollection[0].__RefDoc.__Content == null)
                _msgHead.__DocumentCollection[0].__RefDoc.__Content = new Content();
            if (_msgHead.__DocumentCollection[0].__RefDoc.__Content.Any == null)
                _msgHead.__DocumentCollection[0].__RefDoc.__Content.Any = new XmlElement[1];
            _msgHead.__DocumentCollection[0].__RefDoc.__Content.Any[0] = content;
        }

        public void AddPayload(System.IO.MemoryStream xmlPayloadStream)
        {
            // Requires a RefDoc target, for example from AddRefDocTarget. Any existing content of
            // that RefDoc is replaced with a single element.
            RefDoc refDoc = GetTarget<RefDoc>();
            xmlPayloadStream.Position = 0;
            XmlDocument doc = new XmlDocument();
            doc.Load(xmlPayloadStream);
            refDoc.__Content = new Content();
            refDoc.__Content.Any = new XmlElement[1];
            refDoc.__Content.Any[0] = doc.DocumentElement;
        }

        public void GetPayload(out System.IO.MemoryStream xmlPayloadStream)
        {
            // Reads from the targeted RefDoc. Each missing level throws a general Exception, not
            // the MissingMsgHeadContentException used by GetPayloadAtIndex.
            RefDoc refDoc = GetTarget<RefDoc>();
            if (refDoc.__Content == null)
                throw new Exception("Unable to get MsgHead payload, the targeted RefDoc.__Content == null.");
            if (refDoc.__Content.Any == null)
                throw new Exception("Unable to get MsgHead payload, the targeted RefDoc.__Content.Any is null.");
            if (refDoc.__Content.Any.Length == 0)
                throw new Exception("Unable to get MsgHead payload, the targeted RefDoc.__Content.Any.Length is 0.");

            xmlPayloadStream = XmlElementToMemoryStream(refDoc.__Content.Any[0]);
        }

        protected void ClearPayloadList()
        {
            if (_msgHead == null)
                throw new MissingMsgHeadContentException("msgHead was null");
            // Dropping the whole collection makes PayloadCount and GetPayloadAtIndex throw until
            // SetMsgHeadPayload builds a new one.
            _msgHead.__DocumentCollection = null;
        }


        #region PreparedMessage support
        /*
         Some common methods for the handling of this message are placed up here.
         These methods ease the creation of the prepared messages (AppRec, receipt...).
         Target and retrieves date from the message object. This trings the responsibilillity
         for specific message handling methods down into this class.
         */
        public void SetAppRecReceiver(Messages.AppRec.Interfaces.IAppRecHandler appRec)
        {
            // The AppRec receiver is filled from this message's Sender, so the reply is addressed
            // back to whoever sent this message.
            SaveTargetStack(restorePoint);

            TargetSender();

            appRec.AddReceiver(null);
            SetHCP(appRec);

            RestoreTargetStack(restorePoint);
        }

        public void SetAppRecSender(Messages.AppRec.Interfaces.IAppRecHandler appRec)
        {
            // The AppRec sender comes from this message's Receiver, unless an OtherReceiver
            // carries one of this side's own organisation idents.
            SaveTargetStack(restorePoint);

            TargetReceiver();

            appRec.AddSender(null);


            // First try to see if we can find our identifier, and use this.
            if (!FindAndSetOtherReceiverFromMyOrganizationIdents(appRec))
            {
                SetHCP(appRec);
            }

            RestoreTargetStack(restorePoint);

        }

        private bool FindAndSetOtherReceiverFromMyOrganizationIdents(Messages.AppRec.Interfaces.IAppRecHandler appRec)
        {
            // Each of the handler's own idents is tried in order. The first OtherReceiver that
            // matches one and has an organisation with idents is pushed above the current Receiver
            // target, so SetHCP reads that receiver's chain.
            if (MyOrganizationIdents == null)
            {
                return false;
            }

            foreach (var organizationIdent in this.MyOrganizationIdents)
            {
                var otherReceiver = this.FindIdentInOtherReceivers(organizationIdent);
                if (otherReceiver != null && otherReceiver.NextOrganisation != null && otherReceiver.NextOrganisation.IdentCollection != null)
                {
                    PushTarget(otherReceiver);
                    this.SetHCP(appRec);
                    return true;
                }
            }

            return false;
        }

        private OtherReceiver FindIdentInOtherReceivers( OrganizationIdent ident)
        {
            // Only MsgInfo is checked, through _msgHead directly rather than through the target
            // stack.
            if (_msgHead.__MsgInfo.__OtherReceiverCollection == null)
                return null;

            foreach (OtherReceiver receiver in _msgHead.__MsgInfo.__OtherReceiverCollection)
            {
                if (receiver.NextOrganisation != null && receiver.NextOrganisation.IdentCollection != null)
                {
                    Organisation org = receiver.NextOrganisation;
                    IdentCollection idents = (IdentCollection)org.IdentCollection;
                    foreach (Ident id in idents)
                    {

                        string id1 = ident.IdentValue;
                        string id2 = id.Id;
                        if (id1 != null && id2 != null)
                        {
                            // Values are compared ignoring case after trimming and removing
                            // spaces, so "12 345" matches "12345". The type must also equal the
                            // ident's code value exactly.
                            int compare = String.Compare(id1.Trim().Replace(" ", ""), id2.Trim().Replace(" ", ""), true);
                            if (ident.TypeId == GetCVValue(id.TypeId) && compare == 0)
                            {
                                return receiver;
                            }
                        }
                    }
                }
            }

            return null;
        }


        private void SetHCP(Messages.AppRec.Interfaces.IAppRecHandler appRec)
        {
            // The top organisation becomes AppRec Inst. Its first ident is the main id, and the
            // remaining idents are added as additional ids.
            TargetOrganisation();
            string topOrgName;
            string id;
            GetOrganisation(out topOrgName, out id);
            string idParamIdent;
            string idIdTreamIdent;
            GetNextIdent(out idParamIdent, out idIdTreamIdent);
            appRec.AddInst(topOrgName, idParamIdent, idIdTreamIdent);
            while (GetNextIdent(out idParamIdent, out idIdTreamIdent))
            {
                appRec.AddAdditionalId(idParamIdent, idIdTreamIdent);
            }

            // The professional under the top level, if there is one, is added before any
            // department.
            this.AddAppRecHCPerson(appRec);

            // Each deeper organisation level becomes an AppRec Dept followed by its own
            // professional.
            while (TargetOrganisation())
            {
                this.AddAppRecDept(appRec);
                this.AddAppRecHCPerson(appRec);
            }
        }

        private void AddAppRecHCPerson(Messages.AppRec.Interfaces.IAppRecHandler appRec)
        {
            if (TargetHCP())
            {
                string id;
                string type;
                string lName;
                string mName;
                string fName;
                DateTime? dateOfBirth;
                string gender;
                string description;
                GetHCP(out id, out type, out lName, out mName, out fName, out dateOfBirth, out gender, out description);

                string idParamIdent;
                string idIdTreamIdent;
                string kode;
                GetNextIdentWithKodeverk(out idParamIdent, out idIdTreamIdent, out kode);
                // Only first and last names are used, joined by one space. A missing first name
                // with last name "B" gives " B".
                appRec.AddHCPerson(fName + " " + lName, idParamIdent, idIdTreamIdent);

                // The professional's remaining idents are added as additional ids.
                while (GetNextIdentWithKodeverk(out idParamIdent, out idIdTreamIdent, out kode))
                {
                    appRec.AddAdditionalId(idParamIdent, idIdTreamIdent);
                }
                appRec.StepOut(); // From AppRec.Inst or AppRec.Dept
                StepOut();// From OtherReceiver
            }
        }

        private void AddAppRecDept(Messages.AppRec.Interfaces.IAppRecHandler appRec)
        {
            string deptName;
            string id;
            GetOrganisation(out deptName, out id);
            string idParamIdent;
            string idIdTreamIdent;
            GetNextIdent(out idParamIdent, out idIdTreamIdent);
            // The department is added without the first argument. Its first ident is the main id
            // and the rest become additional ids.
            appRec.AddDept(null, deptName, idParamIdent, idIdTreamIdent);
            while (GetNextIdent(out idParamIdent, out idIdTreamIdent))
            {
                appRec.AddAdditionalId(idParamIdent, idIdTreamIdent);
            }

            appRec.StepOut();
        }


        public void SetOriginalMsgId(Messages.AppRec.Interfaces.IAppRecHandler appRec)
        {
            // The original message is identified to the AppRec by its type, generation date and
            // MsgId, each read through getters that restore the target stack.
            appRec.AddOriginalMsgId(ExternalMessageTypeId, MessageDate, OriginalMsgId);
        }

        public string OriginalMsgId
        {
            // Alias of MessageId, the MsgId field of MsgInfo.
            get { return MessageId; }
        }

        public bool CreateAppRec
        {
            get
            {
                // No need to respond with an Apprec 1.1 on an "Innrapportering trekkoppdateringsretur"...
                if (String.Compare(ExternalMessageTypeId, "innrapportering_trekk_retur", true) == 0)
                {
                    return false;
                }

                return true;
            }
        }
        #endregion

    }
}
