/*
 * Wraps one Henvisning v1.1 referral object tree and exposes it through the cursor-style API
 * inherited from MessageHandler. Target… and Add…Target methods push an element onto TargetStack,
 * Get… methods read fields of the element currently targeted, and plain Add… methods attach
 * children without moving the cursor. PushHenvisning clears the stack back to the root, and
 * TargetServReq always goes through it, so the public readers such as MessageId, Fodselsnummer or
 * SenderTopOrg save the caller's stack under RestorePoint, navigate from the root and restore it
 * afterwards. Collections are walked with paired loops: the first loop runs an enumerator to its
 * end so that the second visits entries from the first. The IAppRecSupport members copy sender and
 * receiver parties into an application receipt, and VerifySchema strips attachment content before
 * XSD validation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses;
using IPatientParent = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.IPatientParent;
using IAddressParent = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.IAddressParent;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MessageCodes;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using Namespaces = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Namespaces;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11
{   
    /// <summary>
    /// Implements the referral handler interfaces on top of MessageHandler's target stack;
    /// IAppRecSupport adds the members used to fill an application receipt from this message's
    /// parties.
    /// </summary>
    public class Henvisning11Handler : MessageHandler, 
        IHenvisning11Handler, 
        // internal interfaces
        IAppRecSupport
    {
        /// <summary>
        /// Root of the message tree, assigned once in a constructor; every Add… method mutates this
        /// one object graph, and RootNode hands it to the base class for serialization.
        /// </summary>
        private readonly XmlClasses.Henvisning11 _henvisning;

        /// <summary>
        /// Default constructor, initiates an empty Henvisning ready to be fillt
        /// </summary>
        public Henvisning11Handler()
        {
            // Starts from an empty root, so ServReq and everything below it stay null until
            // CreateHenvisning and the Add…Target methods fill them in; readers that go through
            // TargetServReq throw MandatoryTagMissingException on a fresh instance.
            _henvisning = new XmlClasses.Henvisning11();

            // Leaves exactly the root on the target stack, so the first Add…Target call has a
            // parent to attach to.
            PushHenvisning();
        }

        /// <summary>
        /// Builds a handler from serialized XML; verifySchema is passed straight to
        /// DeserializeMessage, which decides whether validation runs while reading.
        /// </summary>
        internal Henvisning11Handler(Stream xmlStream, bool verifySchema)
        {
            // deserialize stream
            _henvisning = DeserializeMessage<XmlClasses.Henvisning11>(xmlStream, verifySchema);

            // As in the default constructor, the cursor starts at the root; PushHenvisning also
            // throws MandatoryTagMissingException if deserialization produced no root object.
            PushHenvisning();
        }

        protected override object RootNode
        {
            get { return _henvisning; }
        }

        protected override XmlSchemaSet SchemaSet
        {
            get
            {
                // A new schema set is built on every read of this property, so no set is shared
                // between validations.
                var sSet = new XmlSchemaSet();
                // The resolver is assigned before Add so that any include or import the schema
                // refers to is loaded through it.
                sSet.XmlResolver = new XmlResourceResolver();

                sSet.Add(Namespaces.Henvisning_v11_2012_02_15.schema);

                return sSet;
            }
        }

        protected override string SerializeToNamespace
        {
            // Namespace used when serializing; VerifySchema passes the same literal to
            // SerializeMessage, so the two must change together.
            get { return "http://www.kith.no/xmlstds/henvisning/2012-02-15"; }
        }

        protected override string XsltResourceName()
        {
            return "henvisning2html-v1.1.xsl";
        }

        protected override string SchemaLocation
        {
            get { return "Henvisning-v1.1.xsd"; }
        }

        /// <summary>
        /// Validates an incoming stream after neutralising attachments: the stream is read into
        /// objects once, any RefDoc Content is dropped, and only then is XML handed to
        /// VerifySchemaBase. The stream must be seekable, because its position is reset.
        /// </summary>
        protected override void VerifySchema(Stream xmlStream)
        {
            // deserialize to see if content exists
            var henvisning = DeserializeMessage<XmlClasses.Henvisning11>(xmlStream, false);

            // Reserializing happens only when at least one RefDoc exists; otherwise the caller's
            // stream is validated unchanged.
            if (henvisning.__ServReq != null && 
                henvisning.__ServReq.__RefDocCollection != null && 
                henvisning.__ServReq.__RefDocCollection.Count > 0)
            {
                // Content is cleared on this freshly deserialized copy only; _henvisning is not
                // touched.
                RemoveContent(henvisning.__ServReq.__RefDocCollection);

                // reserialize to get new stream
                xmlStream = SerializeMessage(henvisning, "http://www.kith.no/xmlstds/henvisning/2012-02-15", null, Encoding.GetEncoding("UTF-8"));
            }

            // reset stream for against validation
            xmlStream.Position = 0;
            // Validates whichever stream xmlStream now refers to: the reserialized one when
            // attachments were stripped, otherwise the caller's, rewound because the
            // deserialization above read it.
            VerifySchemaBase(xmlStream);
        }

        /// <summary>
        /// Sets Content to null on each non-null RefDoc so the element is not written when the copy
        /// is reserialized; null entries in the collection are skipped.
        /// </summary>
        private static void RemoveContent(RefDocCollection c)
        {
            foreach (RefDoc refDoc in c)
            {
                if (refDoc != null)
                {
                    // xsd verification for the attached document is not possible
                    // (the content-element can contain anything)
                    refDoc.__Content = null;
                }
            }
        }

        #region Private methods to push and set elments

        /// <summary>
        /// Key under which the public readers save the caller's target stack before navigating from
        /// the root, and restore it afterwards.
        /// </summary>
        private const string RestorePoint = "Henvisning11HandlerRestorePoint";

        /// <summary>
        /// Resets navigation: clears the whole target stack, pushes the root and returns it. Every
        /// TargetServReq call goes through here, so an earlier cursor position is lost unless it
        /// was saved first.
        /// </summary>
        private XmlClasses.Henvisning11 PushHenvisning()
        {
            TargetStack.Clear();

            // Guards a deserialized message that has no root; since both constructors call this,
            // such input fails at construction.
            if (_henvisning == null)
                throw new MandatoryTagMissingException("Message");

            TargetStack.Push(_henvisning);

            return _henvisning;
        }
        /// <summary>
        /// Leaves the stack as root then ServReq; when the message has no ServReq it throws
        /// MandatoryTagMissingException rather than pushing null.
        /// </summary>
        private void PushServReq()
        {
            var henvisning = PushHenvisning();

            if (henvisning.__ServReq == null)
                throw new MandatoryTagMissingException("ServReq");

            TargetStack.Push(henvisning.__ServReq);
        }

        #region Read sender and reciever

        /// <summary>
        /// Finds an organisation name and id from the HCP on top of the stack: the Inst's own
        /// values when its name is non-empty, otherwise the first Dept in collection order with a
        /// non-empty name. All outputs stay null when the HCP holds no Inst.
        /// </summary>
        private void GetTopOrg(out string name, out string id, out string typeId)
        {
            name = null;
            id = null;
            typeId = null;

            // Only isInst is used; the five-argument GetHCP reads the targeted HCP through the
            // three-argument overload.
            GetHCP(out _, out _, out _, out bool isInst, out _);
            if (!isInst)
                return;

            // get top inst
            TargetInst();
            // TargetInst pushes the Inst so GetInst and the Dept walk below work on it; the pushed
            // entries are left for the caller's RestoreTargetStack to discard.
            GetInst(out name, out id, out typeId);

            // if empty try to find suborg (possible Inst -> HCP -> HCPerson)
            if (string.IsNullOrEmpty(name))
            {
                // Drains the Dept enumeration until TargetNextDept reports no more entries, so the
                // next loop starts from the first department even if an earlier walk stopped part
                // way.
                while (TargetNextDept())
                {
                }

                while (TargetNextDept())
                {
                    // name, id and typeId are overwritten on every pass, so when no department has
                    // a name they end up holding the last department's values.
                    GetDept(out _, out name, out id, out typeId);

                    if (!string.IsNullOrEmpty(name))
                        return; // found (found deepest first)
                }
            }
        }

        /// <summary>
        /// Returns the Inst name and the name of the first Dept in the collection; nameDept stays
        /// null when the Inst has no departments, and both stay null when the HCP has no Inst.
        /// </summary>
        private void GetOrgAndDept(out string nameOrg, out string nameDept)
        {
            nameOrg = null;
            nameDept = null;

            GetHCP(out _, out _, out _, out bool isInst, out _);
            if (!isInst)
                return;

            // get top inst
            TargetInst();
            GetInst(out nameOrg, out _, out _);

            // look for suborg (possible Inst -> HCP -> Dept)
            while (TargetNextDept())
            {
            }

            // take deepest
            if (TargetNextDept())
            {
                // One TargetNextDept after the drain targets the first entry, so nameDept comes
                // from the first department in document order.
                GetDept(out _, out nameDept, out _, out _);
            }
        }

        /// <summary>
        /// Like GetOrgAndDept, but also returns a HER identifier for the department: its own id
        /// when its typeId is HER, otherwise the first of its AdditionalIds typed HER. idDept stays
        /// null if neither exists.
        /// </summary>
        private void GetOrgAndDeptWithHER(out string nameOrg, out string nameDept, out string idDept)
        {
            nameOrg = null;
            nameDept = null;
            idDept = null;

            GetHCP(out _, out _, out _, out bool isInst, out _);
            if (!isInst)
                return;

            // get top inst
            TargetInst();
            GetInst(out nameOrg, out _, out _);

            // look for suborg (possible Inst -> HCP -> Dept.Dept -> AdditionalId)
            while (TargetNextDept())
                continue;

            // take deepest
            if (TargetNextDept())
            {
                // typeId is the code value that GetCSValue takes from __TypeId, so the comparison
                // is against the plain string HER, case-sensitive.
                GetDept(out _, out nameDept, out var id, out var typeId);

                if (typeId == "HER")
                {
                    idDept = id;
                }
                else
                {
                    // Drains the department's AdditionalId enumerator; GetNextAdditionalId resets
                    // it when MoveNext fails, so the next loop begins with the first AdditionalId.
                    while (GetNextAdditionalId(out id, out typeId))
                    {
                        // nothing
                    }

                    // take first HER
                    while (GetNextAdditionalId(out id, out typeId))
                    {
                        // Stops at the first match and leaves the enumerator mid-way, which is why
                        // each reader drains it before use; later HER entries are ignored.
                        if (typeId == "HER")
                        {
                            idDept = id;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Collects the identifiers of the targeted HCP's Inst and of each of its Depts into an
        /// OrgInst. For each level it keeps the element's own id plus all AdditionalIds, but only
        /// pairs where both id and type are non-null. Returns null when the HCP has no Inst.
        /// </summary>
        private OrgInst GetAllOrgIdsFromHCP()
        {
            GetHCP(out _, out _, out _, out bool isInst, out _);
            if (!isInst)
                return null;

            // get top inst
            TargetInst();
            GetInst(out var name, out var id, out var typeId);

            var inst = new List<Identifier>();
            // Example: an Inst with id and type both set plus AdditionalIds (a, HER) and (b, null)
            // yields two Identifiers, the Inst's own and (a, HER); (b, null) fails the null check.
            if(id != null && typeId != null)
                inst.Add(new Identifier(id, typeId));

            // Resets the Inst's AdditionalId enumerator so the collecting loop sees every entry.
            while (GetNextAdditionalId(out id, out typeId))
            {
            }

            while(GetNextAdditionalId(out id, out typeId))
                if (id != null && typeId != null)
                    inst.Add(new Identifier(id, typeId));


            // The top OrgIdent keeps the Inst name even when inst is empty.
            var topId = new OrgIdent(name, inst);


            // look for suborg (possible Inst -> HCP -> Dept)
            var deptIds = new List<OrgIdent>();
            // Drains TargetNextDept so the next loop visits every department from the first.
            while (TargetNextDept())
            {
            }

            while (TargetNextDept())
            {
                // name, id and typeId are reused from the Inst step; each pass overwrites them
                // with this department's values before they are read.
                GetDept(out _, out name, out id, out typeId);
                
                // A fresh list per department, so identifiers never carry over from the Inst or
                // from a previous department.
                inst = new List<Identifier>();
                if (id != null && typeId != null)
                    inst.Add(new Identifier(id, typeId));

                // GetNextAdditionalId now works on the department that TargetNextDept targeted,
                // not on the Inst.
                while (GetNextAdditionalId(out id, out typeId))
                {
                }

                while (GetNextAdditionalId(out id, out typeId))
                    if (id != null && typeId != null)
                        inst.Add(new Identifier(id, typeId));

                deptIds.Add(new OrgIdent(name, inst));
            }

            // Departments appear in collection order; an Inst without departments gives an empty
            // deptIds list.
            return new OrgInst(topId, deptIds);
        }

        /// <summary>
        /// Reads the person behind the targeted HCP: with an Inst, the first HCPerson whose name is
        /// non-empty; without one, the HCProf's name and ids. When an Inst has persons but none
        /// named, the outputs hold the last person's values; with no persons they stay null.
        /// </summary>
        private void GetPerson(out string name, out string id, out string typeId)
        {
            name = null;
            id = null;
            typeId = null;

            GetHCP(out _, out _, out _, out bool isInst, out bool isHCProf);

            if (isInst)
            {
                // get top Inst
                TargetInst();

                // look for HCPerson
                while (TargetNextHCPerson())
                {
                }

                // this might not work on all (many persons)
                while (TargetNextHCPerson())
                {
                    GetHCPerson(out name, out id, out typeId);

                    if (!string.IsNullOrEmpty(name))
                        return; // first found
                }

                // With an Inst present the HCProf branch is never tried, even if no person was
                // found.
                return;
            }

            // is HCProf
            TargetHCProf();
            // Reached only when isInst is false; this assumes the HCP then carries an HCProf. The
            // HCProf type output is discarded.
            GetHCProf(out _, out name, out id, out typeId);
        }

        #endregion

        #endregion

        #region IHenvisning11 members

        #region Determine Msg. Type

        /// <summary>
        /// Validates what this handler would write: the tree is serialized with the base
        /// SerializeMessage and the resulting stream goes straight to VerifySchemaBase.
        /// </summary>
        public void Validate()
        {
            VerifySchemaBase(SerializeMessage());
        }

        public MessageType MessageType
        {
            get { return MessageType.HENVISNING; }
        }

        public MessageVersion MessageVersion
        {
            get { return MessageVersion.v11; }
        }

        /// <summary>
        /// Also used as the message type when SetOriginalMsgId refers a receipt to this message.
        /// </summary>
        public string ExternalMessageTypeId
        {
            get { return "HENVISNING"; }
        }

        #endregion

        #region Read private information

        /// <summary>
        /// Date of birth taken from the official id when its type is FNR, otherwise from the
        /// Patient's DateOfBirth element.
        /// </summary>
        public DateTime? DateOfBirth
        {
            get
            {
                // Saved because TargetServReq clears the stack back to the root.
                SaveTargetStack(RestorePoint);

                TargetServReq();
                TargetPatient();

                // Outputs are positional: offIdVal2 receives the Patient's OffId and offIdType its
                // TypeOffId code value, while name receives the sex and offId the patient's name.
                GetPatient(out var ahn, out var name, out var dateOfBirth, out var dateOfDeath, out var offId, out var offIdVal, out var offIdVal2, out var offIdType);

                RestoreTargetStack(RestorePoint);

                // Only type FNR, compared case-sensitively, with a non-empty id is passed to
                // Converter.ToDateOfBirth; any other case falls back to the DateOfBirth element,
                // which may itself be null.
                if (offIdType == "FNR" && !string.IsNullOrEmpty(offIdVal2))
                    return Tools.Converter.ToDateOfBirth(offIdVal2);

                return dateOfBirth;
            }
        }

        public string Personnummer
        {
            get
            {
                var fnr = Fodselsnummer;
                // Last five characters of Fodselsnummer; that property returns only 11-character
                // values or null, so Substring(6) cannot go out of range. Example: "12345678901"
                // gives "78901".
                return fnr != null ? fnr.Substring(6) : null;
            }
        }

        /// <summary>
        /// Returns the Patient's OffId only when it is exactly 11 characters long and its type is
        /// FNR, DNR or HNR in any letter case; otherwise null.
        /// </summary>
        public string Fodselsnummer
        {
            get
            {
                SaveTargetStack(RestorePoint);

                TargetServReq();
                TargetPatient();

                // Same positional mapping as DateOfBirth: offIdVal2 is OffId and offIdType is
                // TypeOffId.
                GetPatient(out var ahn, out var name, out var dateOfBirth, out var dateOfDeath, out var offId, out var offIdVal, out var offIdVal2, out var offIdType);

                RestoreTargetStack(RestorePoint);

                // A null type becomes null, which is not in the list, so an id without a type also
                // yields null.
                if (offIdVal2 == null || offIdVal2.Length != 11 ||
                    new[] { "FNR", "DNR", "HNR" }.
                        Contains(offIdType != null ? offIdType.ToUpper() : null) == false)
                    return null;

                return offIdVal2;
            }
        }

        public string MessageId
        {
            get
            {
                // GetHenvisning calls PushHenvisning, which clears the stack, so the caller's
                // position is saved and restored around it.
                SaveTargetStack(RestorePoint);

                string status;
                DateTime msgDato;
                string type, mVersjon, mMiGVersjon;
                string msgId;
                GetHenvisning(out type, out mVersjon, out mMiGVersjon, out msgDato, out msgId, out status);

                RestoreTargetStack(RestorePoint);

                return msgId;
            }
        }

        public string RefToParent
        {
            // Always null for this message type.
            get { return null; }
        }

        public string RefToConversation
        {
            // Always null for this message type.
            get { return null; }
        }

        public DateTime MessageDate
        {
            get
            {
                // Same save and restore as MessageId, for the same reason; the root's GenDate is
                // returned.
                SaveTargetStack(RestorePoint);

                string status;
                string type, mVersjon, mMiGVersjon;
                string msgId;
                DateTime msgDato;
                GetHenvisning(out type, out mVersjon, out mMiGVersjon, out msgDato, out msgId, out status);

                RestoreTargetStack(RestorePoint);

                return msgDato;
            }
        }

        /// <summary>
        /// The sender is the Requester's HCP; the stack is rebuilt from root to that HCP and
        /// restored afterwards, so the caller's position survives.
        /// </summary>
        public void SenderTopOrg(out string name, out string id, out string typeId)
        {
            SaveTargetStack(RestorePoint);

            TargetServReq();

            TargetRequester();
            TargetHCP();

            GetTopOrg(out name, out id, out typeId);

            RestoreTargetStack(RestorePoint);
        }

        /// <summary>
        /// Same navigation as SenderTopOrg, read through GetOrgAndDept.
        /// </summary>
        public void SenderOrgAndDept(out string nameOrg, out string nameDept)
        {
            SaveTargetStack(RestorePoint);

            TargetServReq();

            TargetRequester();
            TargetHCP();

            GetOrgAndDept(out nameOrg, out nameDept);

            RestoreTargetStack(RestorePoint);
        }

        /// <summary>
        /// Same navigation as SenderTopOrg; orgInst is null when the Requester's HCP has no Inst.
        /// </summary>
        public void SenderIds(out OrgInst orgInst)
        {
            SaveTargetStack(RestorePoint);

            TargetServReq();

            TargetRequester();
            TargetHCP();

            orgInst = GetAllOrgIdsFromHCP();

            RestoreTargetStack(RestorePoint);
        }

        /// <summary>
        /// Same navigation as SenderTopOrg, read through GetPerson.
        /// </summary>
        public void SenderPerson(out string name, out string id, out string typeId)
        {
            SaveTargetStack(RestorePoint);

            TargetServReq();

            TargetRequester();
            TargetHCP();

            GetPerson(out name, out id, out typeId);

            RestoreTargetStack(RestorePoint);
        }

        /// <summary>
        /// The receiver is the ServProvider's HCP; otherwise the same as SenderTopOrg.
        /// </summary>
        public void ReceiverTopOrg(out string name, out string id, out string typeId)
        {
            SaveTargetStack(RestorePoint);

            TargetServReq();

            TargetServProvider();
            TargetHCP();

            GetTopOrg(out name, out id, out typeId);

            RestoreTargetStack(RestorePoint);
        }


        /// <summary>
        /// ServProvider's HCP read through GetOrgAndDeptWithHER.
        /// </summary>
        public void ReceiverOrgAndDeptWithHER(out string nameOrg, out string nameDept, out string idDept)
        {
            SaveTargetStack(RestorePoint);

            TargetServReq();

            TargetServProvider();
            TargetHCP();

            GetOrgAndDeptWithHER(out nameOrg, out nameDept, out idDept);

            RestoreTargetStack(RestorePoint);
        }

        /// <summary>
        /// Returns the ServProvider's identifiers plus one OrgInst per CopyDest in collection
        /// order; an entry in others is null when that copy recipient's HCP has no Inst.
        /// </summary>
        public void RecipientIds(out OrgInst orgInst, out List<OrgInst> others)
        {
            SaveTargetStack(RestorePoint);

            TargetServReq();

            TargetServProvider();
            TargetHCP();

            orgInst = GetAllOrgIdsFromHCP();

            others = new List<OrgInst>();
            // TargetServReq clears the stack to root and ServReq, dropping the HCP pushed above,
            // so TargetNextCopyDest finds a ServReq to work from.
            TargetServReq();

            // Drains the CopyDest enumeration so the collecting loop starts at the first copy
            // recipient.
            while (TargetNextCopyDest())
            {
            }

            while (TargetNextCopyDest())
            {
                TargetHCP();
                others.Add(GetAllOrgIdsFromHCP());
                // Rebuilds root and ServReq after each recipient; the position in the collection
                // is held by ServReq's CopyDestEnumerator, passed by ref to TargetNext, rather
                // than by the stack.
                TargetServReq();
            }

            RestoreTargetStack(RestorePoint);
        }

        /// <summary>
        /// Same navigation as ReceiverTopOrg, read through GetPerson.
        /// </summary>
        public void ReceiverPerson(out string name, out string id, out string typeId)
        {
            SaveTargetStack(RestorePoint);

            TargetServReq();

            TargetServProvider();
            TargetHCP();

            GetPerson(out name, out id, out typeId);

            RestoreTargetStack(RestorePoint);
        }

        /// <summary>
        /// Returns the patient's name and the DateOfBirth element as stored, not derived from the
        /// official id as DateOfBirth is. Throws MandatoryTagMissingException when there is no
        /// Patient and otherwise always returns true.
        /// </summary>
        public bool Patient(out string name, out DateTime? birthDate) 
        {
            SaveTargetStack(RestorePoint);

            TargetServReq();

            if (!TargetPatient())
                throw new MandatoryTagMissingException("Patient");

            string ahn;
            string sex;
            DateTime? dateOfDeath;
            string idByRequester;
            string offId;
            string offIdType;
            GetPatient(out ahn, out sex, out birthDate, out dateOfDeath, out name, out idByRequester, out offId, out offIdType);

            RestoreTargetStack(RestorePoint);

            return true;
        }

        /// <summary>
        /// Fills the receipt's receiver from the Requester's HCP: its medical speciality goes to
        /// AddReceiver, then SetHCP copies address, Inst, departments and persons, or the HCProf.
        /// </summary>
        public void SetAppRecReceiver(IAppRecHandler appRec)
        {
            SaveTargetStack(RestorePoint);

            TargetServReq();
            TargetRequester();
            TargetHCP();

            string medSpeciality, partyIdByRequester, partyIdByServProv;
            // In this overload, the party-id outputs are always null; AddReceiver takes the
            // medical speciality.
            GetHCP(out medSpeciality, out partyIdByRequester, out partyIdByServProv, out bool _, out bool _);
            appRec.AddReceiver(medSpeciality);

            SetHCP(appRec);

            RestoreTargetStack(RestorePoint);
        }

        /// <summary>
        /// Fills the receipt's sender speciality from the ServProvider's HCP. The party details
        /// come from a CopyDest whose Inst matches one of MyOrganizationIdents when there is one,
        /// and from the ServProvider's HCP otherwise.
        /// </summary>
        public void SetAppRecSender(IAppRecHandler appRec)
        {
            SaveTargetStack(RestorePoint);

            TargetServReq();
            TargetServProvider();
            TargetHCP();

            string medSpeciality, partyIdByRequester, partyIdByServProv;
            GetHCP(out medSpeciality, out partyIdByRequester, out partyIdByServProv, out bool _, out bool _);
            appRec.AddSender(medSpeciality);

            // When a CopyDest matches, its HCP is pushed above the ServProvider's HCP and SetHCP
            // reads from it; either way RestoreTargetStack below discards the pushes.
            if (!FindAndSetOtherReceiverFromMyOrganizationIdents(appRec))
                SetHCP(appRec);

            RestoreTargetStack(RestorePoint);
        }

        /// <summary>
        /// Tries MyOrganizationIdents in order and uses the first that matches a CopyDest; returns
        /// false without writing anything when the list is null, empty or nothing matches.
        /// </summary>
        private bool FindAndSetOtherReceiverFromMyOrganizationIdents(IAppRecHandler appRec)
        {
            if (MyOrganizationIdents == null)
                return false;

            foreach (var organizationIdent in MyOrganizationIdents)
            {
                CopyDest copyDest = FindIdentInOtherReceivers(organizationIdent);

                if (copyDest != null)
                {
                    if (copyDest.Hcp != null)
                    {
                        // Pushed onto the current stack rather than rebuilt from the root, so
                        // SetHCP sees this HCP on top.
                        PushTarget(copyDest.Hcp);
                        SetHCP(appRec);

                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Matches by type and value against each CopyDest's Inst identifier first, then its
        /// AdditionalIds; department and person identifiers are not compared. It reads
        /// _henvisning.__ServReq directly, so a ServReq must exist.
        /// </summary>
        private CopyDest FindIdentInOtherReceivers(OrganizationIdent ident)
        {
            if (_henvisning.__ServReq.__CopyDestCollection == null)
                return null;

            foreach (CopyDest copyDest in _henvisning.__ServReq.__CopyDestCollection)
            {
                if (copyDest.Hcp != null && copyDest.Hcp.Inst != null)
                {
                    var inst = copyDest.Hcp.Inst;

                    // Type and value must both be equal under ordinal string comparison: an ident
                    // (HER, 123) matches an Inst whose TypeId code is HER and Id is 123, but not
                    // one with Id 123 under another type.
                    if (ident.TypeId == MessageHandlerTargetingBase.GetCSValue(inst.__TypeId) &&
                        ident.IdentValue == inst.__Id)
                    {
                        return copyDest;
                    }
                    if (inst.AdditionalIdCollection != null)
                    {
                        foreach (AdditionalId additional in inst.AdditionalIdCollection)
                        {
                            if (ident.TypeId == MessageHandlerTargetingBase.GetCSValue(additional.__Type) &&
                                ident.IdentValue == additional.__Id)
                            {
                                return copyDest;
                            }
                        }
                    }
                }
            }

            return null;
        }


        public void SetOriginalMsgId(IAppRecHandler appRec)
        {
            // Refers the receipt to this message by type, MessageDate and OriginalMsgId; both
            // properties restore the target stack themselves.
            appRec.AddOriginalMsgId(ExternalMessageTypeId, MessageDate, OriginalMsgId);
        }

        /// <summary>
        /// ServReq's own Id when present and non-empty, else the root's MsgId; a message without
        /// ServReq is tolerated here.
        /// </summary>
        public string OriginalMsgId
        {
            get
            {
                if (_henvisning != null && _henvisning.__ServReq != null &&
                    !string.IsNullOrEmpty(_henvisning.__ServReq.__Id))
                {
                    return _henvisning.__ServReq.__Id;
                }
                // MessageId saves and restores the target stack, so this fallback leaves the
                // caller's position as it was.
                return MessageId;
            }
        }

        public bool CreateAppRec
        {
            // Always true, so every message read by this handler is to be answered with a receipt.
            get { return true; }
        }

        #endregion

        # region Read and write message

        /// <summary>
        /// Reads the root's fields. PushHenvisning clears the target stack, so a caller loses its
        /// position unless it saves it, as the readers above do.
        /// </summary>
        public void GetHenvisning(out string type, out string msgVersion, out string migVersion, out DateTime genDate, out string msgId, out string status)
        {
            var henvisning = PushHenvisning();

            type = MessageHandlerTargetingBase.GetCSValue(henvisning.__Type);
            msgVersion = henvisning.__MsgVersion;
            migVersion = henvisning.__MIGversion;
            // The result of GetTSValue is unwrapped with .Value, which throws
            // InvalidOperationException if it is null.
            genDate = MessageHandlerTargetingBase.GetTSValue(henvisning.__GenDate).Value;
            msgId = henvisning.__MsgId;
            status = MessageHandlerTargetingBase.GetCSValue(henvisning.__Status);
        }

        public void CreateHenvisning(string status)
        {
            // Uses a new random GUID string as the message id.
            CreateHenvisning(Guid.NewGuid().ToString(), status);
        }
        /// <summary>
        /// Initialize Henvisning v1.1 message root node henvisning
        /// </summary>
        /// <param name="msgId"></param>
        /// <param name="status"></param>
        public void CreateHenvisning(string msgId, string status)
        {
            // Clears the stack to the root, so this belongs before any Add…Target call; calling it
            // later discards the current position but keeps children already added.
            var henvisning = PushHenvisning();

            henvisning.__Type = GetCS(MessageCode.KithCode.code_8279_MeldingensFunksjon, "HENVISNING");
            // Version and MIG version are fixed to the same v1.1 label whatever the caller passes.
            henvisning.__MsgVersion = "v1.1 2012-02-15";
            henvisning.__MIGversion = "v1.1 2012-02-15";
            // Local time from DateTime.Now is stored as the generation timestamp.
            henvisning.__GenDate = MessageHandlerTargetingBase.GetTS(DateTime.Now);
            henvisning.__MsgId = msgId;
            henvisning.__Status = GetCS(MessageCode.KithCode.code_8323_StatusPaaMelding, status);
        }

        public void GetServReq(out string servType, out DateTime? issueDate, out string paymentCat, out string reqComment, out string ack, out string msgDescr, out string id)
        {
            // Precondition: TargetServReq or AddServReqTarget has put a ServReq on the stack.
            var servReq = GetTarget<ServReq>();

            servType = MessageHandlerTargetingBase.GetCSValue(servReq.__ServType);
            issueDate = MessageHandlerTargetingBase.GetTSValue(servReq.__IssueDate);
            paymentCat = MessageHandlerTargetingBase.GetCSValue(servReq.__PaymentCat);
            reqComment = servReq.__ReqComment;
            ack = MessageHandlerTargetingBase.GetCSValue(servReq.__Ack);
            msgDescr = MessageHandlerTargetingBase.GetCSValue(servReq.__MsgDescr);
            id = servReq.__Id;
        }

        /// <summary>
        /// Builds ServReq from the root: PushHenvisning clears the stack first, any previous
        /// ServReq is replaced, and the new one is left targeted for the Add…Target calls that hang
        /// their elements below it.
        /// </summary>
        public void AddServReqTarget(string servType, DateTime? issueDate, string paymentCat, string reqComment, string ack, string msgDescr, string id)
        {
            var henvisning = PushHenvisning();

            var servReq = new ServReq();
            servReq.__ServType = GetCS(MessageCode.KithCode.code_7309_tjenestetype, servType);
            servReq.__IssueDate = MessageHandlerTargetingBase.GetTS(issueDate);
            servReq.__PaymentCat = GetCS(MessageCode.KithCode.code_8426_Debitor, paymentCat);
            servReq.__ReqComment = reqComment;
            servReq.__Ack = GetCS(MessageCode.KithCode.code_7304_Meldingsbekreftelse, ack);
            servReq.__MsgDescr = GetCS(MessageCode.KithCode.code_8455_Henvisningstype, msgDescr);
            servReq.__Id = id;
            henvisning.__ServReq = servReq;

            PushTarget(servReq);
        }

        public void GetReqServ(out string servType, out string purpose, out DateTime? reqDate, out string priority, out string comment)
        {
            var reqServ = GetTarget<ReqServ>();

            servType = MessageHandlerTargetingBase.GetCSValue(reqServ.__ServType);
            purpose = MessageHandlerTargetingBase.GetCSValue(reqServ.__Purpose);
            reqDate = MessageHandlerTargetingBase.GetTSValue(reqServ.__ReqDate);
            priority = MessageHandlerTargetingBase.GetCSValue(reqServ.__Priority);
            comment = reqServ.__Comment;
        }

        /// <summary>
        /// Attaches a ReqServ to the targeted ServReq, replacing any earlier one, and targets it so
        /// AddService can follow.
        /// </summary>
        public void AddReqServTarget(string servType, string purpose, DateTime? reqDate, string priority, string comment)
        {
            var servReq = GetTarget<ServReq>();

            var reqServ = new ReqServ();
            reqServ.__ServType = GetCS(MessageCode.KithCode.code_7309_tjenestetype, servType);
            reqServ.__Purpose = GetCS(MessageCode.KithCode.code_8248_FormaalMedTjenesten, purpose);
            reqServ.__ReqDate = MessageHandlerTargetingBase.GetTS(reqDate);
            reqServ.__Priority = GetCS(MessageCode.KithCode.code_8304_InternHastegrad, priority);
            reqServ.__Comment = comment;
            servReq.__ReqServ = reqServ;

            PushTarget(reqServ);
        }

        /// <summary>
        /// Reads the targeted Patient; output order matters because DateOfBirth, Fodselsnummer and
        /// Patient bind these outputs by position.
        /// </summary>
        public void GetPatient(out string basisForHealthServices, out string sex, out DateTime? dateOfBirth, out DateTime? dateOfDeath, out string name, out string idByRequester, out string offId, out string typeOffId)
        {
            var patient = GetTarget<Patient>();
            basisForHealthServices = MessageHandlerTargetingBase.GetCSValue(patient.__BasisForHealthServices);
            sex = MessageHandlerTargetingBase.GetCSValue(patient.__Sex);
            dateOfBirth = MessageHandlerTargetingBase.GetTSValue(patient.__DateOfBirth);
            dateOfDeath = MessageHandlerTargetingBase.GetTSValue(patient.__DateOfDeath);
            name = patient.__Name;
            idByRequester = patient.__IdByRequester;
            offId = patient.__OffId;
            typeOffId = MessageHandlerTargetingBase.GetCSValue(patient.__TypeOffId);
        }

        public void AddPatientTarget(string basisForHealthServices, string sex, DateTime? dateOfBirth, DateTime? dateOfDeath, string name, string idByRequester, string offId, string typeOffId)
        {
            // The parent is whichever current target implements IPatientParent; a Patient set
            // earlier is replaced, and the new one is targeted.
            var henvisning = GetTarget<IPatientParent>();

            var patient = new Patient();
            patient.__BasisForHealthServices = GetCS(MessageCode.KithCode.code_8246_Refusjonsgrunnlag, basisForHealthServices);
            patient.__Sex = GetCS(MessageCode.KithCode.code_3101_Kjonn, sex);
            patient.__DateOfBirth = MessageHandlerTargetingBase.GetTS(dateOfBirth);
            patient.__DateOfDeath = MessageHandlerTargetingBase.GetTS(dateOfDeath);
            patient.__Name = name;
            patient.__IdByRequester = idByRequester;
            patient.__OffId = offId;
            patient.__TypeOffId = GetCS(MessageCode.KithCode.code_8327_OffisiellPersonidentifikasjon, typeOffId);
            henvisning.Patient = patient;

            PushTarget(patient);
        }

        public void GetAddress(out string type, out string streetAdr, out string postalCode, out string city, out string county, out string country, out string cityDistr)
        {
            // cityDistr is returned as its code value only; the display text written by AddAddress
            // is not read back.
            var address = GetTarget<Address>();

            type = MessageHandlerTargetingBase.GetCSValue(address.__Type);
            streetAdr = address.__StreetAdr;
            postalCode = address.__PostalCode;
            city = address.__City;
            county = MessageHandlerTargetingBase.GetCSValue(address.__County);
            country = MessageHandlerTargetingBase.GetCSValue(address.__Country);
            cityDistr = MessageHandlerTargetingBase.GetCSValue(address.__CityDistr);
        }

        /// <summary>
        /// Sets the targeted parent's Address, replacing any earlier one, without pushing it.
        /// cityDistr bypasses GetCS: it is stored with the full OID from MessageCode.GetFullOID and
        /// cityDistrText as display name, and is left unset when cityDistr is null, whatever
        /// cityDistrText holds.
        /// </summary>
        public void AddAddress(string type, string streetAdr, string postalCode, string city, string county, string country, string cityDistr, string cityDistrText)
        {
            var addressParent = GetTarget<IAddressParent>();

            var address = new Address();
            address.__Type = GetCS(MessageCode.KithCode.code_3401_Adressetype, type);
            address.__StreetAdr = streetAdr;
            address.__PostalCode = postalCode;
            address.__City = city;
            address.__County = GetCS(MessageCode.KithCode.code_3402_Kommunenummer, county);
            address.__Country = GetCS(MessageCode.KithCode.code_9043_Landkoder, country);
            if (cityDistr != null)
            {
                address.__CityDistr = new CS();
                address.__CityDistr.__V = MessageCode.GetFullOID(cityDistr);
                address.__CityDistr.__DN = cityDistrText;
            }
            addressParent.Address = address;
        }

        /// <summary>
        /// Returns one tele address per call; at the end it resets the enumerator and returns false
        /// so the next call starts again from the first, and it returns false at once when there is
        /// no enumerator.
        /// </summary>
        public bool GetNextTeleAddress(out string teleAddress)
        {
            teleAddress = null;

            var parent = GetTarget<ITeleAddressCollectionParent>();

            var enumerator = parent.TeleAddressEnumerator;
            if (enumerator == null)
                return false;

            if (!enumerator.MoveNext())
            {
                enumerator.Reset();
                return false;
            }

            // The cast expects each entry to be a URL; a null entry still counts, returning true
            // with teleAddress null.
            URL teleAddressEntry = (URL)enumerator.Current;

            if (teleAddressEntry != null)
            {
                teleAddress = teleAddressEntry.__V;
            }

            return true;
        }

        /// <summary>
        /// Appends, creating the collection on first use; duplicate addresses are kept.
        /// </summary>
        public void AddTeleAddress(string teleAddress)
        {
            var parent = GetTarget<ITeleAddressCollectionParent>();

            if (parent.TeleAddressCollection == null)
                parent.TeleAddressCollection = new URLCollection();

            parent.TeleAddressCollection.Add(new URL(teleAddress));
        }

        public bool GetNextPatientPrecaution(out string precaution, out DateTime? startDateTime, out DateTime? endDateTime)
        {
            precaution = null;
            startDateTime = null;
            endDateTime = null;

            var patient = GetTarget<Patient>();

            var tmp = patient.PatientPrecautionEnumerator;
            // GetNext gets the enumerator by ref and yields null at the end, which turns into the
            // false return below with all outputs null.
            var patPreCaut = GetNext<PatientPrecaution>(patient.PatientPrecautionCollection, ref tmp);

            if(patPreCaut != null)
            {
                precaution = patPreCaut.__Precaution;
                startDateTime = MessageHandlerTargetingBase.GetTSValue(patPreCaut.__StartDateTime);
                endDateTime = MessageHandlerTargetingBase.GetTSValue(patPreCaut.__EndDateTime);
            }

            return (patPreCaut != null);
        }

        /// <summary>
        /// Appends to the Patient's precautions without targeting the new entry; InitCollection
        /// gets the field by ref so it can be created before Add.
        /// </summary>
        public void AddPatientPrecaution(string precaution, DateTime? startDateTime, DateTime? endDateTime)
        {
            var patient = GetTarget<Patient>();

            var entry = new PatientPrecaution();

            entry.__Precaution = precaution;
            entry.__StartDateTime = MessageHandlerTargetingBase.GetTS(startDateTime);
            entry.__EndDateTime = MessageHandlerTargetingBase.GetTS(endDateTime);

            CollectionHelper.InitCollection(ref patient.__PatientPrecautionCollection);
            patient.__PatientPrecautionCollection.Add(entry);
        }

        public void GetRequester(out string role)
        {
            var requester = GetTarget<Requester>();

            role = MessageHandlerTargetingBase.GetCSValue(requester.__Role);
        }

        /// <summary>
        /// Adds a Requester under the IRequesterParent target with fixed role REQ and communication
        /// method EDI, replacing any earlier one, and targets it so AddHCPTarget can follow.
        /// </summary>
        public void AddRequesterTarget()
        {
            var henvisning = GetTarget<IRequesterParent>();

            var requester = new Requester();
            // Role is built directly as a CS rather than through a code-list lookup with GetCS.
            requester.__Role = new CS() { __V = "REQ", __DN = "Rekvirent" };
            requester.__ComMethod = GetCS(MessageCode.KithCode.code_8235_Kommunikasjonsmetode, "EDI");
            henvisning.Requester = requester;

            PushTarget(requester);
        }

        public void GetServProvider(out string role)
        {
            var servProvider = GetTarget<ServProvider>();

            role = MessageHandlerTargetingBase.GetCSValue(servProvider.__Role);
        }

        public void AddServProviderTarget()
        {
            // Same as AddRequesterTarget for the service provider, with fixed role SPR and method
            // EDI.
            var henvisning = GetTarget<IServProviderParent>();

            var servProvider = new ServProvider();
            servProvider.__Role = new CS() { __V = "SPR", __DN = "Tjenesteyter" };
            servProvider.__ComMethod = GetCS(MessageCode.KithCode.code_8235_Kommunikasjonsmetode, "EDI");
            henvisning.ServProvider = servProvider;

            PushTarget(servProvider);
        }

        /// <summary>
        /// Reports which alternative the HCP holds; both flags are false for an HCP with neither
        /// Inst nor HCProf.
        /// </summary>
        public void GetHCP(out string medSpeciality, out bool isInst, out bool isHCProf)
        {
            var hcp = GetTarget<HCP>();
            medSpeciality = MessageHandlerTargetingBase.GetCVValue(hcp.__MedSpeciality);

            isInst = (hcp.__Inst != null);
            isHCProf = (hcp.__HCProf != null);
        }

        /// <summary>
        /// The party-id outputs are always null; the other three come from the three-argument
        /// overload.
        /// </summary>
        public void GetHCP(out string medSpeciality, out string partyIdByRequester, out string partyIdByServProv, out bool isInst, out bool isHCProf)
        {
            partyIdByRequester = null;
            partyIdByServProv = null;

            GetHCP(out medSpeciality, out isInst, out isHCProf);
        }

        public void AddHCPTarget(string medSpeciality)
        {
            var parent = GetTarget<IHCPParent>();

            var hcp = new HCP();
            // Speciality is coded with code list 8451; AddService uses 8626 for its own
            // speciality.
            hcp.__MedSpeciality = GetCV(MessageCode.KithCode.code_8451_Fagomraade, medSpeciality);
            parent.Hcp = hcp;

            PushTarget(hcp);
        }

        /// <summary>
        /// The two party ids are accepted and ignored.
        /// </summary>
        public void AddHCPTarget(string medSpeciality, string partyIdByRequester, string partyIdByServProv)
        {
            AddHCPTarget(medSpeciality);
        }

        public void GetInst(out string name, out string id, out string typeId)
        {
            var inst = GetTarget<Inst>();

            name = inst.__Name;
            id = inst.__Id;
            typeId = MessageHandlerTargetingBase.GetCSValue(inst.__TypeId);
        }

        /// <summary>
        /// Sets the Inst on the IInstParent target, replacing any earlier Inst, and targets it for
        /// departments, persons and AdditionalIds.
        /// </summary>
        public void AddInstTarget(string name, string id, string typeId)
        {
            var parent = GetTarget<IInstParent>();

            var inst = new Inst();
            inst.__Name = name;
            inst.__Id = id;
            inst.__TypeId = GetCS(MessageCode.KithCode.code_8268_TypeIdentifikasjon, typeId);
            parent.Inst = inst;

            PushTarget(inst);
        }

        public void GetHCProf(out string type, out string name, out string id, out string typeId)
        {
            var hcpr = GetTarget<HCProf>();

            type = MessageHandlerTargetingBase.GetCSValue(hcpr.__Type);
            name = hcpr.__Name;
            id = hcpr.__Id;
            typeId = MessageHandlerTargetingBase.GetCSValue(hcpr.__TypeId);
        }

        /// <summary>
        /// Sets the HCProf on the IHCProfParent target, replacing any earlier one, and targets it.
        /// </summary>
        public void AddHCProfTarget(string type, string name, string id, string typeId)
        {
            var parent = GetTarget<IHCProfParent>();

            var hcpr = new HCProf();
            hcpr.__Type = GetCS(MessageCode.KithCode.code_9060_KategoriHelsepersonell, type);
            hcpr.__Name = name;
            hcpr.__Id = id;
            hcpr.__TypeId = GetCS(MessageCode.KithCode.code_8241_TypeIdentifikasjonAvPersonIHelsevesenet, typeId);
            parent.HCProf = hcpr;

            PushTarget(hcpr);
        }

        public void GetDept(out string type, out string name, out string id, out string typeId)
        {
            var dept = GetTarget<Dept>();

            type = MessageHandlerTargetingBase.GetCSValue(dept.__Type);
            name = dept.__Name;
            id = dept.__Id;
            typeId = MessageHandlerTargetingBase.GetCSValue(dept.__TypeId);
        }

        /// <summary>
        /// Appends a Dept to the parent's collection and targets it, so AdditionalIds added next
        /// belong to it. type is stored as a bare code value without a code-list lookup; null
        /// leaves it unset.
        /// </summary>
        public void AddDeptTarget(string type, string name, string id, string typeId)
        {
            var hcp = GetTarget<IDeptCollectionParent>();

            var dept = new Dept();
            dept.__Type = type == null ? null : new CS { __V = type };
            dept.__Name = name;
            dept.__Id = id;
            dept.__TypeId = GetCS(MessageCode.KithCode.code_8268_TypeIdentifikasjon, typeId);

            if (hcp.DeptCollection == null)
            {
                hcp.DeptCollection = new DeptCollection();
            }
            hcp.DeptCollection.Add(dept);

            PushTarget(dept);
        }

        public void GetHCPerson(out string name, out string id, out string typeId)
        {
            var hcPer = GetTarget<HCPerson>();

            name = hcPer.__Name;
            id = hcPer.__Id;
            typeId = MessageHandlerTargetingBase.GetCSValue(hcPer.__TypeId);
        }

        /// <summary>
        /// Appends an HCPerson to the parent's collection, creating it on first use, and targets
        /// the new person.
        /// </summary>
        public void AddHCPersonTarget(string name, string id, string typeId)
        {
            var hcp = GetTarget<IHCPersonCollectionParent>();

            var hcPer = new HCPerson();
            hcPer.__Name = name;
            hcPer.__Id = id;
            hcPer.__TypeId = GetCS(MessageCode.KithCode.code_8268_TypeIdentifikasjon, typeId);

            if (hcp.HCPersonCollection == null)
                hcp.HCPersonCollection = new HCPersonCollection();
            hcp.HCPersonCollection.Add(hcPer);

            PushTarget(hcPer);
        }

        // add and target suborg
        public bool TargetSubOrg()
        {
            // A bare object is pushed and true returned; the message tree gains nothing.
            PushTarget(new object()); // dummy always success

            return true;
        }

        public void GetSubOrg(out string name, out string id, out string typeId)
        {
            // Always returns nulls for this message type.
            name = null;
            id = null;
            typeId = null;
        }

        /// <summary>
        /// Only pushes a bare object; nothing is stored in the message.
        /// </summary>
        public void AddSubOrgTarget(string name, string id, string typeId)
        {
            // dummy
            PushTarget(new object());
        }


        /// <summary>
        /// Returns the next AdditionalId of the targeted parent, one per call. At the end the
        /// enumerator is reset and false returned, which the drain-then-read loop pairs in this
        /// class rely on; a null entry returns true with null outputs.
        /// </summary>
        public bool GetNextAdditionalId(out string id, out string type)
        {
            id = null;
            type = null;

            var parent = GetTarget<IAdditionalIdCollectionParent>();

            var enumerator = parent.AdditionalIdEnumerator;
            if (enumerator == null)
                return false;

            if (!enumerator.MoveNext())
            {
                enumerator.Reset();
                return false;
            }

            AdditionalId additionalId = (AdditionalId)enumerator.Current;

            if (additionalId != null)
            {
                id = additionalId.__Id;
                type = MessageHandlerTargetingBase.GetCSValue(additionalId.__Type);
            }

            return true;
        }

        /// <summary>
        /// Appends to the target's AdditionalIds without targeting the new entry; type is coded
        /// with code list 8268.
        /// </summary>
        public void AddAdditionalId(string id, string type)
        {
            var parent = GetTarget<IAdditionalIdCollectionParent>();

            var additionalId = new AdditionalId();
            additionalId.__Id = id;
            additionalId.__Type = GetCS(MessageCode.KithCode.code_8268_TypeIdentifikasjon, type);

            if (parent.AdditionalIdCollection == null)
                parent.AdditionalIdCollection = new AdditionalIdCollection();
            parent.AdditionalIdCollection.Add(additionalId);
        }

        public void GetPatRelHCP(out string relation, out DateTime? startDateTime, out DateTime? endDateTime)
        {
            var patRelHCP = GetTarget<PatRelHCP>();

            relation = MessageHandlerTargetingBase.GetCSValue(patRelHCP.__Relation);
            startDateTime = MessageHandlerTargetingBase.GetTSValue(patRelHCP.__StartDateTime);
            endDateTime = MessageHandlerTargetingBase.GetTSValue(patRelHCP.__EndDateTime);
        }

        /// <summary>
        /// Appends a PatRelHCP to the Patient's collection and targets what the collection's Add
        /// returns.
        /// </summary>
        public void AddPatRelHCPTarget(string relation, DateTime? startDateTime, DateTime? endDateTime)
        {
            var patient = GetTarget<Patient>();

            var patRelHCP = new PatRelHCP();
            patRelHCP.__Relation = GetCS(MessageCode.KithCode.code_7319_Pasientrelasjon, relation);
            patRelHCP.__StartDateTime = MessageHandlerTargetingBase.GetTS(startDateTime);
            patRelHCP.__EndDateTime = MessageHandlerTargetingBase.GetTS(endDateTime);

            CollectionHelper.InitCollection(ref patient.__PatRelHCPCollection);
            PushTarget(patient.__PatRelHCPCollection.Add(patRelHCP));
        }

        public bool TargetNextPatRelperson()
        {
            // Always false, so a PatRelperson walk ends at once.
            return false;
        }

        public void GetPatRelperson(out string description, out DateTime? dateOfBirth, out string sex, out string occupation, out string role, 
                            out string ethnicBelonging, out string name, out string offId, out string typeOffId)
        {
            description = null;
            dateOfBirth = null;
            sex = null;
            occupation = null;
            role = null;
            ethnicBelonging = null;
            name = null;
            offId = null;
            typeOffId = null;
        }

        public void AddPatRelpersonTarget(string description, DateTime? dateOfBirth, string sex, string occupation, string role,
                            string ethnicBelonging, string name, string offId, string typeOffId)
        {
            // Always throws; this version does not accept PatRelperson.
            throw new Exception("PatRelperson element is obsolete in Henvisning 1.1, support ");
        }

        public bool TargetNextPatRelInst()
        {
            // Always false, so a PatRelInst walk ends at once.
            return false;
        }

        public void GetPatRelInst(out string nameInst, out string workingTime, out string contactPerson)
        {
            nameInst = null;
            workingTime = null;
            contactPerson = null;
        }

        public void AddPatRelInstTarget(string nameInst, string workingTime, string contactPerson)
        {
            // Only pushes a bare object; nothing is stored in the message.
            PushTarget(new object());
        }

        public void GetMedication(out string drugId, out string comment, out string status, out string intendedDuration, out string intendedDurationKode, 
                                  out string quantitySupplied, out string quantitySuppliedKode, out string unitDose, out string unitDoseKode, out string dosageText)
        {
            // Precondition: an InfItem is targeted; throws MandatoryTagMissingException when it
            // has no Medication. Each PQ is split by GetPQValue into value and unit code.
            var infItem = GetTarget<InfItem>();

            if (infItem.__Medication == null)
                throw new MandatoryTagMissingException("Medication");

            drugId = MessageHandlerTargetingBase.GetCVValue(infItem.__Medication.__DrugId);
            comment = infItem.__Medication.__Comment;
            status = MessageHandlerTargetingBase.GetCSValue(infItem.__Medication.__Status);
            intendedDuration = MessageHandlerTargetingBase.GetPQValue(infItem.__Medication.__IntendedDuration, out intendedDurationKode);
            quantitySupplied = MessageHandlerTargetingBase.GetPQValue(infItem.__Medication.__QuantitySupplied, out quantitySuppliedKode);
            unitDose = MessageHandlerTargetingBase.GetPQValue(infItem.__Medication.__UnitDose, out unitDoseKode);
            dosageText = infItem.__Medication.__DosageText;
        }

        /// <summary>
        /// drugId becomes both the code and the display name. Each PQ is created only when its
        /// value is non-null, with __VSpecified set alongside the value; its unit code may still be
        /// null.
        /// </summary>
        public void AddMedication(string drugId, string comment, string status, string intendedDuration, string intendedDurationKode, string quantitySupplied, string quantitySuppliedKode, string unitDose, string unitDoseKode, string dosageText)
        {
            var infItem = GetTarget<InfItem>();

            var medication = new Medication();
            var drug = new CV() { __DN = drugId, __V = drugId };
            medication.__DrugId = drug;
            medication.__Comment = comment;
            medication.__Status = GetCS(MessageCode.KithCode.code_7307_StatusForMedisinering, status);
            if (intendedDuration != null)
            {
                var pq = new PQ();
                pq.__V= intendedDuration;
                pq.__VSpecified = true;
                pq.__U = intendedDurationKode;
                medication.__IntendedDuration = pq;
            }
            if (quantitySupplied != null)
            {
                var pq = new PQ();
                pq.__V = quantitySupplied;
                pq.__VSpecified = true;
                pq.__U = quantitySuppliedKode;
                medication.__QuantitySupplied = pq;
            }
            if (unitDose != null)
            {
                var pq = new PQ();
                pq.__V = unitDose;
                pq.__VSpecified = true;
                pq.__U = unitDoseKode;
                medication.__UnitDose = pq;
            }
            medication.__DosageText = dosageText;
            infItem.__Medication = medication;
        }

        public void GetObservation(out string description, out string comment)
        {
            var infItem = GetTarget<InfItem>();

            // Throws when the InfItem has no Observation rather than returning nulls.
            if (infItem.__Observation == null)
                throw new MandatoryTagMissingException("Observation");

            description = infItem.__Observation.__Description;
            comment = infItem.__Observation.__Comment;
        }

        /// <summary>
        /// Replaces any earlier Observation on the targeted InfItem; nothing is pushed.
        /// </summary>
        public void AddObservation(string description, string comment)
        {
            var infItem = GetTarget<InfItem>();

            var observation = new Observation();
            observation.__Description = description;
            observation.__Comment = comment;
            infItem.__Observation = observation;
        }

        public void GetAppointment(out DateTime? startDateTime, out DateTime? endDateTime, out string resourceId, out string index, out string service)
        {
            // Appointments are not supported here and always throw.
            throw new NotSupportedException();
        }

        public void AddAppointment(DateTime? startDateTime, DateTime? endDateTime, string resourceId, string index, string service)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Always returns nulls; AddRelation below stores nothing.
        /// </summary>
        public void GetRelation(out bool? guardien, out string relationCode, out string description)
        {
            guardien = null;
            relationCode = null;
            description = null;
        }

        public void AddRelation(bool? guardien, string relationCode, string description)
        {
           //na
        }

        public void GetConsent(out string consentStatus, out DateTime? consentDate, out string merknad)
        {
            // All three outputs are null when the parent has no Consent.
            var parent = GetTarget<IConsentParent>();
            if (parent.Consent == null)
            {
                consentStatus = null;
                consentDate = null;
                merknad = null;
            }
            else
            {
                consentStatus = MessageHandlerTargetingBase.GetCVValue(parent.Consent.__ConsentStatus);
                consentDate = parent.Consent.__ConsentDate;
                merknad = parent.Consent.__Merknad;
            }
        }

        /// <summary>
        /// ConsentDateSpecified is set only when a date is given, so under XmlSerializer's
        /// Specified convention a null date leaves ConsentDate out of the XML.
        /// </summary>
        public void AddConsent(string consentStatus, DateTime? consentDate, string merknad)
        {
            var parent = GetTarget<IConsentParent>();

            var consent = new Consent();
            consent.__ConsentStatus = GetCV(MessageCode.KithCode.code_3109_Samtykke, consentStatus);
            if (consentDate != null)
            {
                consent.__ConsentDateSpecified = true;
                consent.__ConsentDate = (DateTime)consentDate;
            }
            consent.__Merknad = merknad;
            parent.Consent = consent;
        }

        public void GetService(out string servId, out string medSpeciality, out string admCat)
        {
            // The local is named servReq but holds the targeted ReqServ; its Service must be
            // present.
            var servReq = GetTarget<ReqServ>();
            var service = servReq.__Service;

            servId = MessageHandlerTargetingBase.GetCVValue(service.__ServId);
            medSpeciality = MessageHandlerTargetingBase.GetCVValue(service.__MedSpeciality);
            admCat = MessageHandlerTargetingBase.GetCSValue(service.__AdmCat);
        }

        /// <summary>
        /// servId is stored as a bare code with no code system; medSpeciality is coded with list
        /// 8626 and admCat with 8240, replacing any earlier Service.
        /// </summary>
        public void AddService(string servId, string medSpeciality, string admCat)
        {
            var servReq = GetTarget<ReqServ>();

            var service = new Service();
            if (servId != null)
                service.__ServId = new CV() { __V = servId };
            service.__MedSpeciality = GetCV(MessageCode.KithCode.code_8626_Fagomraade, medSpeciality);
            service.__AdmCat = GetCS(MessageCode.KithCode.code_8240_Kontakttype, admCat);
            servReq.__Service = service;
        }

        public bool TargetNextInfItem()
        {
            // Steps out of a previously targeted InfItem first, so successive calls move across
            // siblings instead of nesting; the Patient's InfItemEnum, passed by ref, keeps the
            // position.
            StepOutIfCurrentTargetTypeOf<InfItem>();

            var patient = GetTarget<Patient>();
            var tmp = patient.InfItemEnum;
            return TargetNext(patient.__InfItemCollection, ref tmp);
        }

        /// <summary>
        /// The three flags tell which of ResultItem, Medication and Observation the item holds, so
        /// callers know which getter will not throw.
        /// </summary>
        public void GetInfItem(out string type, out DateTime? startDateTime, out DateTime? endDateTime, out DateTime? orgDate, out bool hasResultItem, out bool hasMedication, out bool hasObservation)
        {
            var infItem = GetTarget<InfItem>();

            orgDate = MessageHandlerTargetingBase.GetTSValue(infItem.__OrgDate);
            endDateTime = MessageHandlerTargetingBase.GetTSValue(infItem.__EndDateTime);
            startDateTime = MessageHandlerTargetingBase.GetTSValue(infItem.__StartDateTime);
            type = MessageHandlerTargetingBase.GetCSValue(infItem.__Type);
            hasResultItem = infItem.__ResultItem != null;
            hasMedication = infItem.__Medication != null;
            hasObservation = infItem.__Observation != null;
        }

        /// <summary>
        /// Appends to the Patient's InfItems and targets the new one, so Medication, Observation or
        /// a ResultItem can be attached next.
        /// </summary>
        public void AddInfItemTarget(string type, DateTime? startDateTime, DateTime? endDateTime, DateTime? orgDate)
        {
            var patient = GetTarget<Patient>();

            var infItem = new InfItem();
            infItem.__Type = GetCS(MessageCode.KithCode.code_8233_KliniskOpplysning, type);
            infItem.__StartDateTime = MessageHandlerTargetingBase.GetTS(startDateTime);
            infItem.__EndDateTime = MessageHandlerTargetingBase.GetTS(endDateTime);
            infItem.__OrgDate = MessageHandlerTargetingBase.GetTS(orgDate);

            CollectionHelper.InitCollection(ref patient.__InfItemCollection);
            patient.__InfItemCollection.Add(infItem);

            PushTarget(infItem);
        }

        public void TargetResultItem()
        {
            var infItem = GetTarget<InfItem>();

            // Pushes whatever ResultItem the InfItem holds; GetResultItem then reads it.
            PushTarget(infItem.__ResultItem);
        }

        public void GetResultItem(out string servType, out DateTime? invDate, out string comment, out string devResultInd, out bool hasTextResult, out bool hasInterval, out bool hasNumRestult, out bool hasDateResult)
        {
            var resultItem = GetTarget<ResultItem>();

            comment = resultItem.__Comment;
            invDate = MessageHandlerTargetingBase.GetTSValue(resultItem.__InvDate);
            servType = MessageHandlerTargetingBase.GetCSValue(resultItem.__ServType);
            devResultInd = MessageHandlerTargetingBase.GetCSValue(resultItem.__DevResultInd);
            hasTextResult = resultItem.__TextResult != null;
            hasInterval = resultItem.__Interval != null;
            hasNumRestult = resultItem.__NumResult != null;
            hasDateResult = resultItem.__DateResult != null;
        }

        /// <summary>
        /// Replaces the InfItem's ResultItem and targets the new one for its text, numeric, date
        /// and interval results.
        /// </summary>
        public void AddResultItemTarget(string servType, DateTime? invDate, string comment, string devResultInd)
        {
            var infItem = GetTarget<InfItem>();

            var resultItem = new ResultItem();
            resultItem.__ServType = GetCS(MessageCode.KithCode.code_7309_tjenestetype, servType);
            resultItem.__InvDate = MessageHandlerTargetingBase.GetTS(invDate);
            resultItem.__Comment = comment;
            resultItem.__DevResultInd = GetCS(MessageCode.KithCode.code_1203_ForholdsOperatorer, devResultInd);
            infItem.__ResultItem = resultItem;

            PushTarget(resultItem);
        }

        public void TargetTextResult()
        {
            var resultItem = GetTarget<ResultItem>();

            PushTarget(resultItem.__TextResult);
        }

        //add a textresult and target it
        public void AddTextResultTarget()
        {
            // Replaces any earlier TextResult on the ResultItem and targets the new one so
            // AddResult can fill it.
            var resultItem = GetTarget<ResultItem>();
            var textResult = new TextResult();
            resultItem.__TextResult = textResult;
            PushTarget(textResult);
        }

        // select a result for targeting 
        public bool TargetResult()
        {
            var textResult = GetTarget<TextResult>();

            // Returns PushTarget's result for the TextResult's single Result.
            return PushTarget(textResult.__Result);
        }

        public void GetResult(out string heading, out string textResultValue, out string textCode, out string textCodeKodeverk)
        {
            var result = GetTarget<Result>();

            heading = MessageHandlerTargetingBase.GetCSValue(result.__Heading);
            textResultValue = result.__TextResultValue;
            textCode = MessageHandlerTargetingBase.GetCVValue(result.__TextCode);
            // textCodeKodeverk is the code system of TextCode as given by GetCVKodeverk.
            textCodeKodeverk = MessageHandlerTargetingBase.GetCVKodeverk(result.__TextCode);
        }

        //add result to textresult and target it
        public void AddResult(string heading, string textResultValue, string textCode, string textCodeKodeverk)
        {
            // Sets the TextResult's single Result, replacing any earlier one; the new Result is
            // not pushed. TextCode is written only when both code and kodeverk are given, with
            // kodeverk expanded to an OID by GetFullOID.
            var textResult = GetTarget<TextResult>();

            var result = new Result();
            result.__Heading = GetCS(MessageCode.KithCode.code_8311_TypeTekstsvarS1, heading);
            result.__TextResultValue = textResultValue;
            if (textCode != null && textCodeKodeverk != null)
            {
                var cv = new CV();
                cv.__V = textCode;
                cv.__S = MessageCode.GetFullOID(textCodeKodeverk);
                result.__TextCode = cv;
            }

            textResult.__Result = result;
        }

        // not implemented in schema(version 20180809),
        // contrary to krav spesifikksasjonen, but contrary to melding og schema fra ks
        // ("booking" should be included in InfItem)
        public void GetBooking(out string name, out string id, out string typeId)
        {
            throw new NotSupportedException();
        }

        public void AddBookingTarget(string name, string id, string typeId)
        {
            throw new NotSupportedException();
        }

        public void GetInterval(out string low, out string lowKode, out string high, out string highKode)
        {
            // Throws MandatoryTagMissingException when the ResultItem has no Interval.
            var resultItem = GetTarget<ResultItem>();
            if (resultItem.__Interval == null)
                throw new MandatoryTagMissingException("Interval");

            low = MessageHandlerTargetingBase.GetPQValue(resultItem.__Interval.__Low, out lowKode);
            high = MessageHandlerTargetingBase.GetPQValue(resultItem.__Interval.__High, out highKode);
        }

        /// <summary>
        /// Each bound is built by GetPQ with its unit code from list 9085; the Interval replaces
        /// any earlier one and is not pushed.
        /// </summary>
        public void AddInterval(string low, string lowKode, string high, string highKode)
        {
            var resultItem = GetTarget<ResultItem>();

            var interval = new Interval();
            interval.__Low = GetPQ(low, MessageCode.KithCode.code_9085_Maaleenhet, lowKode);
            interval.__High = GetPQ(high, MessageCode.KithCode.code_9085_Maaleenhet, highKode);
            resultItem.__Interval = interval;
        }

        public void GetNumResult(out string arithmeticComp, out string numResultValue, out string numResultValueKode)
        {
            var resultItem = GetTarget<ResultItem>();
            // Throws MandatoryTagMissingException when the ResultItem has no NumResult.
            if (resultItem.__NumResult == null)
                throw new MandatoryTagMissingException("NumResult");
            numResultValue = MessageHandlerTargetingBase.GetPQValue(resultItem.__NumResult.__NumResultValue, out numResultValueKode);
            arithmeticComp = MessageHandlerTargetingBase.GetCSValue(resultItem.__NumResult.__ArithmeticComp);
        }

        /// <summary>
        /// Replaces any earlier NumResult; the value's unit is coded with list 9085 and the
        /// comparison operator with list 1203.
        /// </summary>
        public void AddNumResult(string arithmeticComp, string numResultValue, string numResultValueKode)
        {
            var resultItem = GetTarget<ResultItem>();

            var numResult = new NumResult();
            numResult.__ArithmeticComp = GetCS(MessageCode.KithCode.code_1203_ForholdsOperatorer, arithmeticComp);
            numResult.__NumResultValue = GetPQ(numResultValue, MessageCode.KithCode.code_9085_Maaleenhet, numResultValueKode);
            resultItem.__NumResult = numResult;
        }

        public void GetDateResult(out DateTime? dateResultValue)
        {
            var resultItem = GetTarget<ResultItem>();
            // Throws MandatoryTagMissingException when the ResultItem has no DateResult.
            if (resultItem.__DateResult == null)
                throw new MandatoryTagMissingException("DateResult");
            dateResultValue = MessageHandlerTargetingBase.GetTSValue(resultItem.__DateResult.__DateResultValue);
        }

        public void AddDateResult(DateTime? dateResultValue)
        {
            var resultItem = GetTarget<ResultItem>();

            var dateResult = new DateResult();
            dateResult.__DateResultValue = MessageHandlerTargetingBase.GetTS(dateResultValue);
            resultItem.__DateResult = dateResult;
        }

        public void TargetClinInv()
        {
            var resultItem = GetTarget<ResultItem>();

            // Pushes whatever ClinInv the ResultItem holds so GetClinInv and GetNextSpec can read
            // it.
            PushTarget(resultItem.__ClinInv);
        }

        public void GetClinInv(out string id, out string idKodeverk)
        {
            var clinInv = GetTarget<ClinInv>();

            id = MessageHandlerTargetingBase.GetCVValue(clinInv.__Id);
            idKodeverk = MessageHandlerTargetingBase.GetCVKodeverk(clinInv.__Id);
        }

        //add and target clinInv
        public void AddClinInvTarget(string id, string idKodeverk)
        {
            var resultItem = GetTarget<ResultItem>();
            var clinInv = new ClinInv();
            var cv = new CV();
            cv.__V = id;
            // idKodeverk is expanded to a full OID by GetFullOID and becomes the code system of
            // the id.
            cv.__S = MessageCode.GetFullOID(idKodeverk);
            clinInv.__Id = cv;
            resultItem.__ClinInv = clinInv;
            PushTarget(clinInv);
        }

        /// <summary>
        /// Returns one spec per call through GetNext; at the end both outputs are null and the
        /// result is false.
        /// </summary>
        public bool GetNextSpec(out string spec, out string specKodeverk)
        {
            var clinInv = GetTarget<ClinInv>();
            var tmp = clinInv.SpecEnum;
            CV cv = MessageHandlerTargetingBase.GetNext<CV>(clinInv.__SpecCollection, ref tmp);
            spec = null;
            specKodeverk = null;
            if (cv != null)
            {
                spec = MessageHandlerTargetingBase.GetCVValue(cv);
                specKodeverk = MessageHandlerTargetingBase.GetCVKodeverk(cv);
            }

            return (cv != null);
        }

        /// <summary>
        /// Appends a spec with its kodeverk expanded by GetFullOID; the ClinInv stays targeted.
        /// </summary>
        public void AddSpec(string spec, string specKodeverk)
        {
            var clinInv = GetTarget<ClinInv>();
            var cv = new CV();
            cv.__V = spec;
            cv.__S = MessageCode.GetFullOID(specKodeverk);

            CollectionHelper.InitCollection(ref clinInv.__SpecCollection);
            clinInv.__SpecCollection.Add(cv);
        }

        public bool TargetNextComment()
        {
            // Steps out of a previously targeted Comment so repeated calls move across sibling
            // comments.
            StepOutIfCurrentTargetTypeOf<Comment>();

            var parent = GetTarget<ICommentCollectionParent>();
            var tmp = parent.CommentEnum;
            return TargetNext(parent.CommentCollection, ref tmp);
        }

        public void GetComment(out string heading, out string textResultValue)
        {
            var comment = GetTarget<Comment>();

            textResultValue = comment.__TextResultValue;
            heading = MessageHandlerTargetingBase.GetCSValue(comment.__Heading);
        }

        //add comment to resultitem and target it
        public void AddCommentTarget(string heading, string textResultValue)
        {
            // The parent is whichever target implements ICommentCollectionParent; the comment is
            // appended, creating the collection on first use, and targeted.
            var parent = GetTarget<ICommentCollectionParent>();

            var comment = new Comment();
            comment.__Heading = GetCS(MessageCode.KithCode.code_8231_typeTekstsvar, heading);
            comment.__TextResultValue = textResultValue;
            if (parent.CommentCollection == null)
            {
                parent.CommentCollection = new CommentCollection();
            }
            parent.CommentCollection.Add(comment);
            PushTarget(comment);
        }

        public bool GetNextCodedComment(out string codedComment)
        {
            var comment = GetTarget<Comment>();

            var tmp = comment.CodedCommentEnumerator;
            var codedComm = MessageHandlerTargetingBase.GetNext<CV>(comment.CodedCommentCollection, ref tmp);

            // At the end of the coded comments the output is null and the result false.
            if (codedComm == null)
            {
                codedComment = null;
                return false;
            }
            codedComment = MessageHandlerTargetingBase.GetCVValue(codedComm);

            return true;
        }

        public void AddCodedComment(string codedComment)
        {
            var comment = GetTarget<Comment>();

            // Coded comments are looked up in code list 8403 and appended to the targeted Comment.
            var cv = GetCV(MessageCode.KithCode.code_8403_BarnevernetsRolle, codedComment);
            CollectionHelper.InitCollection(ref comment.__CodedCommentCollection);
            comment.__CodedCommentCollection.Add(cv);
        }


        public bool TargetNextCopyDest()
        {
            // Steps out of a previously targeted CopyDest so repeated calls move to the next copy
            // recipient; ServReq's CopyDestEnumerator keeps the position.
            StepOutIfCurrentTargetTypeOf<CopyDest>();

            var servReq = GetTarget<ServReq>();

            var tmp = servReq.CopyDestEnumerator;
            return TargetNext(servReq.__CopyDestCollection, ref tmp);
        }

        public void GetCopyDest(out string role)
        {
            var copyDest = GetTarget<CopyDest>();

            role = MessageHandlerTargetingBase.GetCSValue(copyDest.__Role);
        }

        /// <summary>
        /// Appends a CopyDest to the targeted ServReq and targets it so an HCP and CopyDestRoles
        /// can be added to it.
        /// </summary>
        public void AddCopyDestTarget(string role)
        {
            var servReq = GetTarget<ServReq>();

            var copyDest = new CopyDest();
            copyDest.__Role = GetCS(MessageCode.KithCode.code_8112_RolleTilMottaker, role);

            CollectionHelper.InitCollection(ref servReq.__CopyDestCollection);
            servReq.__CopyDestCollection.Add(copyDest);

            PushTarget(copyDest);
        }

        public bool GetNextCopyDestRole(out string msgType, out string reqComMethod, out string actComMethod)
        {
            var copyDest = GetTarget<CopyDest>();

            var tmp = copyDest.CopyDestRoleEnum;
            // At the end of the roles all three outputs are null and the result false.
            CopyDestRole copyDestRole = MessageHandlerTargetingBase.GetNext<CopyDestRole>(copyDest.__CopyDestRoleCollection, ref tmp);

            actComMethod = null;
            reqComMethod = null;
            msgType = null;
            if (copyDestRole != null)
            {
                actComMethod = MessageHandlerTargetingBase.GetCSValue(copyDestRole.__ActComMethod);
                reqComMethod = MessageHandlerTargetingBase.GetCSValue(copyDestRole.__ReqComMethod);
                msgType = MessageHandlerTargetingBase.GetCSValue(copyDestRole.__MsgType);
            }

            return (copyDestRole != null);
        }

        /// <summary>
        /// Appends a role to the targeted CopyDest without pushing it; both communication methods
        /// use list 8235.
        /// </summary>
        public void AddCopyDestRole(string msgType, string reqComMethod, string actComMethod)
        {
            var copyDest = GetTarget<CopyDest>();

            var copyDestRole = new CopyDestRole();
            copyDestRole.__MsgType = GetCS(MessageCode.KithCode.code_8263_MeldingstyperHenvisning, msgType);
            copyDestRole.__ReqComMethod = GetCS(MessageCode.KithCode.code_8235_Kommunikasjonsmetode, reqComMethod);
            copyDestRole.__ActComMethod = GetCS(MessageCode.KithCode.code_8235_Kommunikasjonsmetode, actComMethod);

            CollectionHelper.InitCollection(ref copyDest.__CopyDestRoleCollection);
            copyDest.__CopyDestRoleCollection.Add(copyDestRole);
        }

        public void GetCareSituation(out string description, out string custodyType, out string custodyOwner, out string careSituation, out string nativeLanguage)
        {
            // Always returns nulls; AddCareSituation below always throws.
            description = null;
            custodyType = null;
            custodyOwner = null;
            careSituation = null;
            nativeLanguage = null;
        }

        public void AddCareSituation(string description, string custodyType, string custodyOwner, string careSituation, string nativeLanguage)
        {
            throw new Exception("CareSituation element is obsolete in Henvisning 1.1");
        }


        /// <summary>
        /// Always returns false with every output null.
        /// </summary>
        public bool GetNextNeedTranslator(out string person, out bool? isDeaf, out bool? isBlind, out string language, out string preferredTranslator, out DateTime? translatorEndDate, out string note)
        {
            person = null;
            isDeaf = null;
            isBlind = null;
            language = null;
            preferredTranslator = null;
            translatorEndDate = null;
            note = null;

            return false;
        }

        public void AddNeedTranslator(string person, bool? isDeaf, bool? isBlind, string language, string preferredTranslator, DateTime? translatorEndDate, string note)
        {
            // Always throws; this version does not accept NeedTranslator.
            throw new Exception("NeedTranslator element is obsolete in Henvisning 1.1");
        }

        public bool TargetNextRefDoc()
        {
            // Steps out of a previously targeted RefDoc so repeated calls move to the next
            // document reference.
            StepOutIfCurrentTargetTypeOf<RefDoc>();

            var servReq = GetTarget<ServReq>();
            var tmp = servReq.RefDocEnumerator;
            return TargetNext(servReq.__RefDocCollection, ref tmp);
        }

        [Obsolete]
        public void GetRefDoc(out DateTime? issueDate, out string msgType, out string id)
        {
            // Reads only the reference fields, not the attachment.
            var refDoc = GetTarget<RefDoc>();

            issueDate = MessageHandlerTargetingBase.GetTSValue(refDoc.__IssueDate);
            msgType = MessageHandlerTargetingBase.GetCSValue(refDoc.__MsgType);
            id = refDoc.__Id;
        }

        /// <summary>
        /// Returns the attachment as text: the stream from GetRefDocStream is rewound and read to
        /// the end with a StreamReader; a missing attachment gives an empty string, not null.
        /// </summary>
        public void GetRefDoc(out DateTime? issueDate, out string msgType, out string id, out string mimeType, out string description, out string compression, out string fileReference, out string content)
        {
            MemoryStream stream;
            GetRefDocStream(out issueDate, out msgType, out id, out mimeType, out description, out compression, out fileReference, out stream);

            if (stream != null)
            {
                stream.Position = 0;

                StreamReader reader = new StreamReader(stream);
                content = reader.ReadToEnd();
            }
            else
            {
                content = "";
            }
        }

        /// <summary>
        /// Only the first element under Content is turned into a stream; a RefDoc without Content
        /// or without elements gives null.
        /// </summary>
        public void GetRefDocStream(out DateTime? issueDate, out string msgType, out string id, out string mimeType, out string description, out string compression, out string fileReference, out MemoryStream content)
        {
            var refDoc = GetTarget<RefDoc>();

            // possible for 1.1 to hold the attachment
            content = null;
            if (refDoc.__Content != null 
                && refDoc.__Content.Any != null && refDoc.__Content.Any.Length > 0)
            {
                content = XmlElementToMemoryStream(refDoc.__Content.Any[0]);
            }

            fileReference = refDoc.__FileReference;
            compression = MessageHandlerTargetingBase.GetCSValue(refDoc.__Compression);
            description = refDoc.__Description;
            mimeType = refDoc.__MimeType;
            id = refDoc.__Id;
            msgType = MessageHandlerTargetingBase.GetCSValue(refDoc.__MsgType);
            issueDate = MessageHandlerTargetingBase.GetTSValue(refDoc.__IssueDate);
        }

        /// <summary>
        /// Copies the element into a new MemoryStream positioned at 0 by parsing its OuterXml into
        /// a fresh XmlDocument and writing it out with an XmlWriter; returns null when OuterXml is
        /// empty.
        /// </summary>
        private static MemoryStream XmlElementToMemoryStream(XmlElement content)
        {
            string elementAsString = content.OuterXml;

            if (string.IsNullOrEmpty(elementAsString))
                return null;

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(elementAsString);

            MemoryStream contentStream = new MemoryStream();
            XmlWriter writer = XmlWriter.Create(contentStream);

            doc.WriteTo(writer);
            // Flush pushes the writer's buffered output into the stream; the writer is not
            // disposed, so without it the stream could be rewound before all bytes arrive.
            writer.Flush();

            contentStream.Seek(0, SeekOrigin.Begin);

            return contentStream;
        }

        [Obsolete]
        public void AddRefDocTarget(DateTime? issueDate, string msgType, string id)
        {
            // Always throws; the eight-argument overload replaces it.
            throw new Exception("AddRefDocTarget method is obsolete, use the new version");
        }

        public void AddRefDocTarget(DateTime? issueDate, string msgType, string id, string mimeType, string description, string compression, string fileReference, string content)
        {
            // The text is encoded to UTF-8 bytes and parsed as XML by AddRefDocStreamTarget; null
            // content means a reference with no attachment.
            AddRefDocStreamTarget(issueDate, msgType, id, mimeType, description, compression, fileReference, content != null ? new MemoryStream(Encoding.GetEncoding("UTF-8").GetBytes(content)) : null);
        }

        /// <summary>
        /// Appends a RefDoc to the targeted ServReq and targets what Add returns. Content, if
        /// given, must be well-formed XML: XmlDocument.Load throws XmlException otherwise, before
        /// anything is added.
        /// </summary>
        public void AddRefDocStreamTarget(DateTime? issueDate, string msgType, string id, string mimeType, string description, string compression, string fileReference, MemoryStream content)
        {
            var servReq = GetTarget<ServReq>();

            var refDoc = new RefDoc();
            refDoc.__IssueDate = MessageHandlerTargetingBase.GetTS(issueDate);
            refDoc.__MsgType = GetCS(MessageCode.KithCode.code_8114_TypeDokumentreferanse, msgType);
            refDoc.__Id = id;
            refDoc.__MimeType = mimeType;
            refDoc.__Description = description;
            refDoc.__Compression = GetCS(MessageCode.KithCode.code_1204_Komprimeringsalgoritme, compression);
            refDoc.__FileReference = fileReference;

            // possible for 1.1 to hold the attachment
            if (content != null)
            {
                var doc = new XmlDocument();
                // With no resolver, Load does not fetch external DTDs or entities referenced from
                // the attachment.
                doc.XmlResolver = null;
                doc.Load(content);

                refDoc.__Content = new Content();
                refDoc.__Content.Any = new XmlElement[1];
                // Only the document element is kept, so a declaration, comments or processing
                // instructions outside it are not stored.
                refDoc.__Content.Any[0] = doc.DocumentElement;
            }

            CollectionHelper.InitCollection(ref servReq.__RefDocCollection);
            PushTarget(servReq.__RefDocCollection.Add(refDoc));
        }

        #region Targeting methods copied from henvisning and removed some push for new messages

        /// <summary>
        /// Copies the party on top of the stack into appRec: the Address, then the Inst with its
        /// AdditionalIds, each Dept and each HCPerson with theirs, or, when there is no Inst, the
        /// HCProf with its AdditionalIds.
        /// </summary>
        private void SetHCP(IAppRecHandler appRec)
        {
            if (TargetAddress())
            {
                GetAddress(out var type, out var streetAdr, out var postalCode, out var city, out var county, out var country, out var cityDistr);
                // cityDistr is read but not passed on; the receipt's AddAddress takes six values.
                appRec.AddAddress(type, streetAdr, postalCode, city, county, country);
                // Pops the Address so TargetInst finds the HCP again.
                StepOut();
            }

            if (TargetInst())
            {
                GetInst(out var name, out string id, out string typeId);
                appRec.AddInst(name, id, typeId);

                // Resets the Inst's AdditionalId enumerator so every entry is copied by the next
                // loop.
                while (GetNextAdditionalId(out var resetId, out var resetTypeId))
                {
                }

                while (GetNextAdditionalId(out var extraId, out var extratypeId))
                    appRec.AddAdditionalId(extraId, extratypeId);

                // Drains the Dept enumeration so every department is copied from the first.
                while (TargetNextDept())
                {
                }

                while (TargetNextDept())
                {
                    GetDept(out var tmp, out var deptName, out var deptId, out var deptTypeId);
                    appRec.AddDept(tmp, deptName, deptId, deptTypeId);

                    while (GetNextAdditionalId(out var resetDeptId, out var resetDeptTypeId))
                    {
                    }

                    while (GetNextAdditionalId(out var extradeptId, out var extradepttypeId))
                        appRec.AddAdditionalId(extradeptId, extradepttypeId);

                    // appRec.StepOut and StepOut are called together so the receipt and this
                    // handler leave the department at the same time before the next one is added.
                    appRec.StepOut();
                    StepOut();
                }

                // Drains the HCPerson enumeration so every person is copied from the first.
                while (TargetNextHCPerson())
                {
                }

                while (TargetNextHCPerson())
                {
                    GetHCPerson(out var hcpname, out var hcpid, out var hcptypeId);
                    appRec.AddHCPerson(hcpname, hcpid, hcptypeId);

                    while (GetNextAdditionalId(out var resetHcpId, out var resetHcpTypeId))
                    {
                    }

                    while (GetNextAdditionalId(out var extrahcpid, out var extrahcptypeId))
                        appRec.AddAdditionalId(extrahcpid, extrahcptypeId);

                    appRec.StepOut();
                    StepOut();
                }
            }
            else if (TargetHCProf())
            {
                // Reached only when the HCP has no Inst; the HCProf stays pushed until the caller
                // restores the stack.
                GetHCProf(out var type, out var name, out var id, out var typeId);
                appRec.AddHCProf(type, name, id, typeId);

                while (GetNextAdditionalId(out var resetId, out var resetTypeId))
                {
                }

                while (GetNextAdditionalId(out var extraId, out var extratypeId))
                    appRec.AddAdditionalId(extraId, extratypeId);
            }
        }

        public void TargetServReq()
        {
            // Always restarts from the root: the stack becomes root then ServReq.
            PushServReq();
        }

        public bool TargetReqServ()
        {
            // Rebuilds the stack from the root before pushing ReqServ, so the caller's position is
            // discarded.
            TargetServReq();
            var servReq = GetTarget<ServReq>();

            return PushTarget(servReq.__ReqServ);
        }

        public bool TargetPatient()
        {
            // The parent is whichever target implements IPatientParent, which after TargetServReq
            // is the ServReq.
            var servReq = GetTarget<IPatientParent>();

            return PushTarget(servReq.Patient);
        }

        public bool TargetRequester()
        {
            var henv = GetTarget<IRequesterParent>();

            return PushTarget(henv.Requester);
        }

        public bool TargetServProvider()
        {
            var henv = GetTarget<IServProviderParent>();

            return PushTarget(henv.ServProvider);
        }

        public bool TargetBooking()
        {
            // Bookings are not supported here and always throw.
            throw new NotSupportedException();
        }

        public bool TargetHCP()
        {
            var hcpPar = GetTarget<IHCPParent>();

            // Used after TargetRequester, TargetServProvider and TargetNextCopyDest, so each of
            // those elements serves as the IHCPParent here.
            return PushTarget(hcpPar.Hcp);
        }

        public bool TargetInst()
        {
            var instPar = GetTarget<IInstParent>();

            return PushTarget(instPar.Inst);
        }

        public bool TargetHCProf()
        {
            var instPar = GetTarget<IHCProfParent>();

            return PushTarget(instPar.HCProf);
        }

        public bool TargetNextDept()
        {
            // Steps out of a targeted Dept first, so repeated calls move across sibling
            // departments rather than into nested ones.
            StepOutIfCurrentTargetTypeOf<Dept>();

            var deptPar = GetTarget<IDeptCollectionParent>();
            var tmp = deptPar.DeptEnumerator;
            return TargetNext(deptPar.DeptCollection, ref tmp);
        }

        public bool TargetNextHCPerson()
        {
            // Steps out of a targeted HCPerson first, so repeated calls move across sibling
            // persons.
            StepOutIfCurrentTargetTypeOf<HCPerson>();

            var hcp = GetTarget<IHCPersonCollectionParent>();
            var tmp = hcp.HCPersonEnumerator;
            return TargetNext(hcp.HCPersonCollection, ref tmp);
        }

        public bool TargetNextPatRelHCP()
        {
            // Steps out of a targeted PatRelHCP first, so repeated calls move across the patient's
            // relations.
            StepOutIfCurrentTargetTypeOf<PatRelHCP>();

            var patient = GetTarget<Patient>();
            var tmp = patient.PatRelHCPEnumerator;
            return TargetNext(patient.PatRelHCPCollection, ref tmp);
        }

        public bool TargetNextReasonAsText()
        {
            // Steps out of a targeted ReasonAsText first, so repeated calls move across ServReq's
            // reasons.
            StepOutIfCurrentTargetTypeOf<ReasonAsText>();

            var servReq = GetTarget<ServReq>();
            var tmp = servReq.ReasonAsTextEnumerator;
            return TargetNext(servReq.ReasonAsTextCollection, ref tmp);
        }

        public void GetReasonAsText(out string heading, out string textResultValue)
        {
            var reasonAsText = GetTarget<ReasonAsText>();

            textResultValue = reasonAsText.__TextResultValue;
            heading = MessageHandlerTargetingBase.GetCSValue(reasonAsText.__Heading);
        }

        //add a ReasonAsText
        public void AddReasonAsTextTarget(string heading, string textResultValue)
        {
            var servReq = GetTarget<ServReq>();
            var reasonAsText = new ReasonAsText();
            reasonAsText.__Heading = GetCS(MessageCode.KithCode.code_8231_typeTekstsvar, heading);
            reasonAsText.__TextResultValue = textResultValue;
            // The collection is created on first use; the new reason is appended and targeted so
            // text codes can be added to it.
            CollectionHelper.InitCollection(ref servReq.__ReasonAsTextCollection);
            servReq.__ReasonAsTextCollection.Add(reasonAsText);
            PushTarget(reasonAsText);
        }

        public bool GetNextTextCode(out string textCode, out string textCodeKodeverk)
        {
            var par = GetTarget<ITextCodeCollectionParent>();

            var tmp = par.TextCodeEnumerator;
            CV cv = MessageHandlerTargetingBase.GetNext<CV>(par.TextCodeCollection, ref tmp);
            // MessageHandlerTargetingBase.GetCV fills the outputs even when cv is null; only the
            // return value signals the end.
            MessageHandlerTargetingBase.GetCV(cv, out textCode, out textCodeKodeverk);
            return (cv != null);
        }

        public void AddTextCode(string textCode, string textCodeKodeverk)
        {
            var par = GetTarget<ITextCodeCollectionParent>();

            if (par.TextCodeCollection == null)
            {
                par.TextCodeCollection = new CVCollection();
            }
            // GetCV takes kodeverk first and the code second in this overload; the collection is
            // created on first use.
            par.TextCodeCollection.Add(GetCV(textCodeKodeverk, textCode));
        }

        public bool TargetNextDiagnosis()
        {
            // Steps out of a targeted Diagnosis first, so repeated calls move across ServReq's
            // diagnoses.
            StepOutIfCurrentTargetTypeOf<Diagnosis>();

            var servReq = GetTarget<ServReq>();
            var tmp = servReq.DiagnosisEnumerator;
            return TargetNext(servReq.__DiagnosisCollection, ref tmp);
        }

        public void GetDiagnosis(out string concept, out string conceptKodeverk)
        {
            var diagnosis = GetTarget<Diagnosis>();

            concept = MessageHandlerTargetingBase.GetCVValue(diagnosis.__Concept);
            conceptKodeverk = MessageHandlerTargetingBase.GetCVKodeverk(diagnosis.__Concept);
        }

        public void AddDiagnosisTarget(string concept, string conceptKodeverk)
        {
            var servReq = GetTarget<ServReq>();

            var diag = new Diagnosis();
            // Concept is built with the caller's kodeverk as code system, then appended to ServReq
            // and targeted.
            diag.__Concept = GetCV(conceptKodeverk, concept);

            CollectionHelper.InitCollection(ref servReq.__DiagnosisCollection);
            PushTarget(servReq.__DiagnosisCollection.Add(diag));
        }

        public bool TargetNextModifier()
        {
            // Steps out of a targeted Modifier first, so repeated calls move across sibling
            // modifiers.
            StepOutIfCurrentTargetTypeOf<Modifier>();

            var parent = GetTarget<IModifierCollectionParent>();
            var tmp = parent.ModifierEnum;
            return TargetNext(parent.ModifierCollection, ref tmp);
        }

        public void GetModifier(out string name)
        {
            var modifier = GetTarget<Modifier>();

            name = MessageHandlerTargetingBase.GetCSValue(modifier.__Name);
        }

        /// <summary>
        /// Creates the collection on first use, builds the name through MessageHelper.GetAtcCS and
        /// targets the added Modifier so values can be added to it.
        /// </summary>
        public void AddModifierTarget(string nameKode, string nameTekst)
        {
            var parent = GetTarget<IModifierCollectionParent>();

            if (parent.ModifierCollection == null)
            {
                parent.ModifierCollection = new ModifierCollection();
            }

            var modifier = new Modifier();
            modifier.__Name = MessageHelper.GetAtcCS(nameKode, nameTekst);

            PushTarget(parent.ModifierCollection.Add(modifier));
        }

        public bool GetNextValue(out string value, out string valueKodeverk)
        {
            Modifier modifier = GetTarget<Modifier>();

            var tmp = modifier.ValueEnum;
            // Value and kodeverk are read from cv before the null check; the return value alone
            // signals the end.
            var cv = MessageHandlerTargetingBase.GetNext<CV>(modifier.ValueCollection, ref tmp);

            value = MessageHandlerTargetingBase.GetCVValue(cv);
            valueKodeverk = MessageHandlerTargetingBase.GetCVKodeverk(cv);

            return (cv != null);
        }

        /// <summary>
        /// Tries the value as an ICD-10 code through GetCV; if that throws for any reason, it is
        /// stored as a plain code with valueKodeverk expanded to an OID by GetFullOID.
        /// </summary>
        public void AddValue(string value, string valueKodeverk)
        {
            var modifier = GetTarget<Modifier>();
            // InitCollection creates __ValueCollection by ref; the Add below goes through the
            // ValueCollection property.
            CollectionHelper.InitCollection(ref modifier.__ValueCollection);

            CV entryValue;
            try
            {
                entryValue = GetCV(MessageCode.KithCode.code_7110_Icd10, value);
            }
            catch (Exception)
            {
                entryValue = new CV();
                entryValue.__V = value;
                entryValue.__S = MessageCode.GetFullOID(valueKodeverk);
            }
            modifier.ValueCollection.Add(entryValue);
        }

        public bool TargetAddress()
        {
            var add = GetTarget<IAddressParent>();

            // Returns PushTarget's result; SetHCP copies the address only when this returns true.
            return PushTarget(add.Address);
        }

        #endregion

        #endregion

        #endregion
    }
}
