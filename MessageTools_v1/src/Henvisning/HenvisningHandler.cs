/*
 * Reads, builds and queries a version 1.0 referral message held as one object graph rooted in
 * _henvisning. All navigation uses the TargetStack inherited from MessageHandler. PushHenvisning
 * and PushServReq reset the stack to the root, Target* methods push a child, and Get* methods read
 * the targeted element. Add*Target methods attach a new child and push it, while plain Add*
 * methods attach without pushing. Collections are walked through enumerator properties of their
 * parent elements, which is why the reading loops drain an iteration before starting one. The
 * public convenience members save the stack under one key, navigate, read and restore it, and the
 * receipt members copy the requester's or service provider's HCP into an IAppRecHandler through
 * SetHCP.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml.Schema;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses;
using IPatientParent = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses.IPatientParent;
using IAddressParent = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses.IAddressParent;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MessageCodes;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.Interfaces;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning
{
    /// <summary>
    /// Handler for version 1.0 referral messages. Reading and building both go through a target
    /// stack. Get* methods read the element on top of the stack. Add*Target methods create a child
    /// element, attach it and push it, so later calls work on that child.
    /// </summary>
    public class HenvisningHandler : MessageHandler, IHenvisningHandler, IKithMessage, ICompleteMessage, IMessage, IAppRecSupport
    {
        /// <summary>
        /// Shared key for SaveTargetStack and RestoreTargetStack. Every public convenience getter
        /// uses it to put the caller's stack position back after navigating. Nested use under the
        /// same key would overwrite the saved position.
        /// </summary>
        private const string restorePoint = "HenvisningHandlerRestorePoint";
        /// <summary>
        /// The root of the whole message. Only the constructors assign it, and both end in
        /// PushHenvisning, which throws when it is null, so a constructed handler always holds a
        /// root. RootNode returns it, while FindIdentInOtherReceivers and OriginalMsgId read it
        /// directly and bypass the target stack.
        /// </summary>
        private readonly Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses.Henvisning _henvisning;
        #region Constructor
        /// <summary>
        /// Starts an empty message for building. CreateHenvisning and AddServReqTarget each reset
        /// the stack to this root themselves before they write, so they can be called in either
        /// order.
        /// </summary>
        public HenvisningHandler()
            : base()
        {
            _henvisning = new XmlClasses.Henvisning();
            // Leaves just the root on the stack, so Get* and Add* calls made before any Target*
            // call see the root as their target.
            PushHenvisning();
        }

        /// <summary>
        /// Used by CreateHandler. PushHenvisning throws MandatoryTagMissingException when
        /// deserialization yields no root element.
        /// </summary>
        internal HenvisningHandler(Stream xmlStream, bool verifySchema)
            : base()
        {
            // CreateHandler has already read the root namespace from this same stream.
            // Deserialization therefore depends on that earlier read leaving the stream usable for
            // a full read.
            _henvisning = DeserializeMessage<XmlClasses.Henvisning>(xmlStream, verifySchema);
            PushHenvisning();
        }
        #endregion
        #region CreateHandler
        /// <summary>
        /// Picks the handler from the root namespace. Only the 2012-02-15 namespace goes to the
        /// Henvisning11 handler. Every other namespace, including unknown ones, is parsed by this
        /// version 1.0 handler.
        /// </summary>
        public static IKithMessage CreateHandler(Stream xmlMessage, bool verifySchema)
        {
            string ns = GetMessageNamespace(xmlMessage);
            // The comparison is an exact, case-sensitive string match. A namespace that differs in
            // any character, such as a trailing slash or different letter case, goes to the
            // version 1.0 handler below.
            if (ns == "http://www.kith.no/xmlstds/henvisning/2012-02-15")
            {
                // Both branches receive the same stream and verifySchema flag. Only the handler
                // type differs, and either one is returned as IKithMessage.
                return new Henvisning11.Henvisning11Handler(xmlMessage, verifySchema);
            }
            else
            {
                return new HenvisningHandler(xmlMessage, verifySchema);
            }
        }
        #endregion
        /// <summary>
        /// The base class reaches the message through this property. It is the same instance
        /// PushHenvisning puts at the bottom of the stack, so elements attached by Add* calls are
        /// part of what the base class sees.
        /// </summary>
        protected override object RootNode
        {
            get { return _henvisning; }
        }
        /// <summary>
        /// A new set is built on each access. It holds both the 2005-07-08 schema and the
        /// 2003-10-13 schema, so messages in either namespace can be verified. Includes are
        /// resolved from embedded resources through XmlResourceResolver.
        /// </summary>
        protected override System.Xml.Schema.XmlSchemaSet SchemaSet
        {
            get { 
                XmlSchemaSet schemas = new XmlSchemaSet();
                // The resolver is assigned before either schema is added, so it is already in
                // place when the set resolves the schemas' include references.
                schemas.XmlResolver = new Tools.XmlResourceResolver();
                schemas.Add(Namespaces.Henvisning_v10_2005_07_08.schema);
                schemas.Add(Namespaces.Henvisning_v091_2003_10_13.schema);
                return schemas;
            }
        }
        /// <summary>
        /// Messages built here are always written in the 2005-07-08 namespace, even if they were
        /// read from the older one.
        /// </summary>
        protected override string SerializeToNamespace
        {
            get { return "http://www.kith.no/xmlstds/henvisning/2005-07-08"; }
        }
        protected override string XsltResourceName()
        {
            return "henvisning2html-v1.0.xsl";
        }

        protected override string SchemaLocation
        {
            get { return "Henvisning-v1.0.xsd"; }
        }


        #region Target methods
        /// <summary>
        /// Clears the whole target stack and leaves only the root element on it. Every Target*
        /// chain that starts with TargetServReq therefore starts from the root, whatever was
        /// targeted before.
        /// </summary>
        private XmlClasses.Henvisning PushHenvisning()
        {
            // The stack is cleared before the null check. When this method throws, the caller's
            // stack is already empty instead of left as it was.
            TargetStack.Clear();
            // Null is possible only after deserialization, because the parameterless constructor
            // always assigns a new root and the field is readonly.
            if (_henvisning == null)
            {
                throw new Exceptions.MandatoryTagMissingException("Message");
            }
            // After this line the stack has exactly one entry, the root. PushServReq and every
            // chain that starts with TargetServReq build on that.
            TargetStack.Push(_henvisning);
            return _henvisning;
        }
        /// <summary>
        /// Throws instead of returning false. Callers can assume ServReq is on top afterwards.
        /// </summary>
        private void PushServReq()
        {
            // Resets the stack to the root first, so on success the stack is always [root,
            // ServReq], whatever was targeted before.
            XmlClasses.Henvisning henvisning = PushHenvisning();
            if (henvisning.__ServReq == null)
            {
                // When this throws, the root has already been pushed, so the stack is left holding
                // only the root.
                throw new Exceptions.MandatoryTagMissingException("ServReq");
            }
            TargetStack.Push(henvisning.__ServReq);
        }
        #endregion
        #region Convenience methods

        /// <summary>
        /// Returns the institution's name and id. If the institution name is null or empty, it
        /// falls back to the first department that has a non-empty name. An HCP that holds a health
        /// care professional instead of an institution gives all three outputs as null. Expects an
        /// HCP on top of the stack.
        /// </summary>
        private void GetTopOrg(out string name, out string id, out string typeId)
        {
            // All three outputs are cleared first, so the non-institution return below yields
            // three nulls.
            name = null;
            id = null;
            typeId = null;
            string medSpec, partyIdReq, partyIdServProv;
            bool isInst, isHCP;
            // Only isInst is used here. GetHCP reads the HCP on top of the stack, so a caller must
            // have pushed one, as every public caller does through TargetHCP.
            GetHCP(out medSpec, out partyIdReq, out partyIdServProv, out isInst, out isHCP);
            if (!isInst)
            {
                return;
            }
            // The result of TargetInst is not checked because isInst already showed that the Inst
            // child exists. The Inst stays pushed so the department loop below reads its
            // collection.
            TargetInst();
            GetInst(out name, out id, out typeId);
            if (string.IsNullOrEmpty(name))
            {
                // This empty loop runs the department iteration to its end first, so the loop
                // below starts at the first department even if an earlier caller stopped partway.
                // The same drain-then-iterate pattern is used for every collection in this file.
                while (TargetNextDept()){}
                // GetDept overwrites all three outputs on every pass, so the institution's id and
                // typeId are replaced by the department's. For example, institution name "" with
                // departments named "" and "Kirurgi" gives "Kirurgi" with that department's id and
                // typeId. If no department has a name, the outputs keep the last department's
                // values, with name null or empty.
                while (TargetNextDept())
                {
                    string type;
                    GetDept(out type, out name, out id, out typeId);
                    if (!string.IsNullOrEmpty(name))
                    {
                        // Returning here leaves the matching department pushed above the Inst. The
                        // public callers' RestoreTargetStack removes it.
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Only the first department is read. nameDept stays null when there are no departments.
        /// </summary>
        private void GetOrgAndDept(out string nameOrg, out string nameDept)
        {
            nameOrg = null;
            nameDept = null;
            string id, typeName;
            string medSpec, partyIdReq, partyIdServProv;
            bool isInst, isHCP;
            // Requires an HCP on top. The public callers get there through TargetServReq,
            // TargetRequester or TargetServProvider, and then TargetHCP.
            GetHCP(out medSpec, out partyIdReq, out partyIdServProv, out isInst, out isHCP);
            if (!isInst)
            {
                return;
            }
            TargetInst();
            // The institution's id and type go into locals that GetDept overwrites below and that
            // are never returned. Only the two names leave this method.
            GetInst(out nameOrg, out id, out typeName);
            while (TargetNextDept()){}
            // After the drain, this single call targets the first department. Its name becomes
            // nameDept even when it is empty, and later departments are never looked at.
            if (TargetNextDept())
            {
                string type;
                GetDept(out type, out nameDept, out id, out typeName);
            }
        }
        /// <summary>
        /// idDept is set only when the first department, or one of its additional ids, has the type
        /// "HER". The department's own id is checked before its additional ids, and the first match
        /// wins.
        /// </summary>
        private void GetOrgAndDeptWithHER(out string nameOrg, out string nameDept, out string idDept)
        {
            nameOrg = null;
            nameDept = null;
            // Reaching the end with no match leaves idDept null, even though nameOrg and nameDept
            // may already be set.
            idDept = null;
            string medSpec, partyIdReq, partyIdServProv;
            bool isInst, isHCP;
            GetHCP(out medSpec, out partyIdReq, out partyIdServProv, out isInst, out isHCP);
            if (!isInst)
            {
                return;
            }
            TargetInst();
            string instId, typeName;
            // instId is read but not returned. The HER search below looks only at the first
            // department, never at the institution's own ids.
            GetInst(out nameOrg, out instId, out typeName);
            while (TargetNextDept()){}
            if (TargetNextDept())
            {
                string type, id;
                // GetDept writes the department's TypeId value into typeName and replaces the
                // institution's type read above, so the check below concerns the department alone.
                GetDept(out type, out nameDept, out id, out typeName);
                // The comparison is exact and case-sensitive, so a type "her" does not count. For
                // example, a first department with id "123" of type "HER" returns idDept "123"
                // without reading any additional ids.
                if (typeName == "HER")
                {
                    idDept = id;
                }
                else
                {
                    // GetNextAdditionalId resets the enumerator when it reaches the end. Draining
                    // it here makes the next loop begin at the first additional id.
                    while (GetNextAdditionalId(out id , out typeName)){}
                    // The department is still on top, so these are its additional ids. For
                    // example, a department typed "ENH" with additional ids ("55","ENH") and
                    // ("77","HER") returns idDept "77".
                    while (GetNextAdditionalId(out id, out typeName))
                    {
                        if (typeName == "HER")
                        {
                            idDept = id;
                            return;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Collects the institution's id and additional ids, then the same for each department,
        /// skipping pairs where the id or the type is null. Returns null when the HCP is not an
        /// institution, so callers must handle a null OrgInst.
        /// </summary>
        private OrgInst GetAllOrgIdsFromHCP()
        {
            string name, typeName, nameDept, typeNameDept;
            string medSpec, partyIdReq, partyIdServProv;
            bool isInst, isHCP;
            GetHCP(out medSpec, out partyIdReq, out partyIdServProv, out isInst, out isHCP);
            if (!isInst)
            {
                return null;
            }
            TargetInst();

            string id, idTypeName;
            // The institution's main id and type are read first, so they lead the identifier list,
            // ahead of its additional ids.
            GetInst(out name, out id, out typeName);

            List<Identifier> listInst = new List<Identifier>();
            // A pair is kept only when both parts are non-null. An empty string still counts,
            // because only null is tested.
            if (id != null && typeName != null)
            {
                listInst.Add(new Identifier(id, typeName));
            }
            // The Inst is on top here, so these are the institution-level additional ids.
            // Department ids are gathered separately below.
            while (GetNextAdditionalId(out id, out idTypeName)){}
            while (GetNextAdditionalId(out id, out idTypeName))
            {
                if (id != null && idTypeName != null)
                {
                    listInst.Add(new Identifier(id, idTypeName));
                }
            }
            // The institution entry is built even when its identifier list is empty, so
            // orgIdentInst is set whenever the HCP is an institution.
            OrgIdent orgIdentInst = new OrgIdent(name, listInst);


            List<OrgIdent> listOrgIdent = new List<OrgIdent>();
            while (TargetNextDept()){}
            while (TargetNextDept())
            {
                string typeDept;
                // GetDept overwrites id, which still holds the last value from the loop above, so
                // no value carries over from the institution level.
                GetDept(out typeDept, out nameDept, out id, out typeNameDept);
                // A new list for each department keeps the departments' identifiers apart. The
                // institution's list is already captured in orgIdentInst.
                listInst = new List<Identifier>();
                if (id != null && typeNameDept != null)
                {
                    listInst.Add(new Identifier(id, typeNameDept));
                }
                // The department pushed by TargetNextDept is on top, so these are that
                // department's additional ids, not the institution's.
                while (GetNextAdditionalId(out id, out idTypeName)){}
                while (GetNextAdditionalId(out id, out idTypeName))
                {
                    if (id != null && idTypeName != null)
                    {
                        listInst.Add(new Identifier(id, idTypeName));
                    }
                }
                // Every department gets an entry in message order, even one with no usable
                // identifiers, so listOrgIdent has one element per department.
                listOrgIdent.Add(new OrgIdent(nameDept, listInst));
            }

            // For example, an institution with id "1" of type "HER", one additional id whose type
            // is null, and two departments gives an institution entry holding only ("1","HER") and
            // a department list of two entries.
            return new OrgInst(orgIdentInst, listOrgIdent);
        }
        /// <summary>
        /// With an institution, returns the first health care person that has a non-empty name; all
        /// outputs are null if none has one. Without an institution, reads the HCProf. That assumes
        /// one is present, because the result of TargetHCProf is not checked.
        /// </summary>
        private void GetPerson(out string name, out string id, out string typeId)
        {
            name = null;
            id = null;
            typeId = null;

            string medSpec, partyIdReq, partyIdServProv;
            bool isInst, isHCP;
            // isHCP is not consulted. The branch rests on isInst alone, so an HCP with neither
            // child falls through to the HCProf read.
            GetHCP(out medSpec, out partyIdReq, out partyIdServProv, out isInst, out isHCP);
            if (isInst)
            {
                TargetInst();
                // The persons are those listed under the institution that TargetInst just pushed.
                while (TargetNextHCPerson()){}
                while (TargetNextHCPerson())
                {
                    // GetHCPerson overwrites all three outputs on each pass.
                    GetHCPerson(out name, out id, out typeId);
                    if (!string.IsNullOrEmpty(name))
                    {
                        return;
                    }
                }
                // When persons exist but none has a name, the outputs keep the last person's
                // values here. id and typeId can then be set while name is null or empty. All
                // three stay null only when there are no persons.
                return;
            }
            TargetHCProf();
            string type;
            // The professional's category goes into a local and is dropped. Only name, id and
            // typeId are returned.
            GetHCProf(out type, out name, out id, out typeId);
        }
        #endregion
        #region Implementation of IHenvisningHandler
        #region Validate
        /// <summary>
        /// Validates the serialized form, not the object graph. Anything the serializer drops or
        /// rewrites is not checked.
        /// </summary>
        public void Validate()
        {
            VerifySchema(SerializeMessage());
        }
        public MessageType MessageType { get { return MessageType.HENVISNING; } }
        public MessageVersion MessageVersion { get { return MessageVersion.v10; } }
        /// <summary>
        /// The same string is passed as the message type to the receipt in SetOriginalMsgId, so
        /// changing it changes which message type the receipt says it answers.
        /// </summary>
        public string ExternalMessageTypeId { get { return "HENVISNING"; } }
        #endregion
        #region Convenience method implementations
        /// <summary>
        /// A birth date taken from an FNR identifier wins over the explicit DateOfBirth element.
        /// For other identifier types, or an empty FNR, the element's value is returned, which may
        /// be null.
        /// </summary>
        public DateTime? DateOfBirth
        {
            get
            {
                // Saved under the shared key because the TargetServReq below clears the stack. The
                // restore puts the caller's position back afterwards.
                SaveTargetStack(restorePoint);
                // Throws MandatoryTagMissingException when there is no ServReq, and the restore
                // below is then skipped.
                this.TargetServReq();
                // The result of TargetPatient is not checked, so this getter assumes the ServReq
                // holds a Patient.
                this.TargetPatient();
                DateTime? birthDate, deathDate;
                string basisForHealthServices, sex, name, idByRequester, offId, typeOffId;
                this.GetPatient(out basisForHealthServices, out sex, out birthDate, out deathDate, out name, out idByRequester, out offId, out typeOffId);
                // The stack is restored before any conversion, so the caller's position is back
                // even if the conversion below fails.
                RestoreTargetStack(restorePoint);
                // The type test is exact, unlike Fodselsnummer, which upper-cases the type. For
                // example, type "FNR" with offId "01020312345" returns the date derived from the
                // number, while type "fnr" or "DNR" returns the DateOfBirth element instead.
                if (typeOffId == "FNR" && !string.IsNullOrEmpty(offId))
                {
                    return Converter.ToDateOfBirth(offId);
                }
                return birthDate;
            }
        }
        /// <summary>
        /// The part of the 11-character identifier after the first six characters. For example
        /// "01020312345" gives "12345". Null whenever Fodselsnummer is null.
        /// </summary>
        public string Personnummer
        {
            get
            {
                // Holds the whole 11-character identifier. Fodselsnummer returns only strings of
                // length 11, so Substring(6) cannot run past the end and always yields five
                // characters.
                string fodselsdato = Fodselsnummer;
                if (fodselsdato == null)
                {
                    return null;
                }
                return fodselsdato.Substring(6);
            }
        }

        /// <summary>
        /// Returns the official identifier only when it is exactly 11 characters long and its type
        /// is FNR, DNR or HNR, compared in any case. Otherwise returns null, including when there
        /// is no type.
        /// </summary>
        public string Fodselsnummer
        {
            get
            {
                SaveTargetStack(restorePoint);
                this.TargetServReq();
                this.TargetPatient();
                DateTime? birthDate, deathDate;
                string basisForHealthServices, sex, name, idByRequester, offId, typeOffId;
                this.GetPatient(out basisForHealthServices, out sex, out birthDate, out deathDate, out name, out idByRequester, out offId, out typeOffId);
                RestoreTargetStack(restorePoint);
                // For example, the 10-character "0102031234", or any value with no type, returns
                // null before the type is examined.
                if (offId == null || offId.Length != 11 || typeOffId == null) //validates the length of the offId element
                    return null;
                // Upper-casing lets "fnr", "Dnr" or "hnr" pass. The length check has already run,
                // so the type matters only for 11-character values.
                string typeUpper = typeOffId.ToUpper();                      //case insensitive
                if (typeUpper == "FNR" || typeUpper == "DNR" || typeUpper == "HNR")
                {
                    return offId;
                }
                return null; 
            }
        }
        /// <summary>
        /// Reading the header goes through PushHenvisning, which clears the stack. The restore
        /// afterwards is what keeps the caller's position.
        /// </summary>
        public string MessageId
        {
            get
            {
                SaveTargetStack(restorePoint);
                string type, MsgVersion, MIGversion, msgId, status;
                DateTime genDate;
                // GetHenvisning also converts GenDate with .Value. A header whose timestamp gives
                // no value therefore makes this getter throw before the restore, even though only
                // msgId is returned.
                this.GetHenvisning(out type, out MsgVersion, out MIGversion, out genDate, out msgId, out status);
                RestoreTargetStack(restorePoint);
                return msgId;
            }
        }
        /// <summary>
        /// Version 1.0 messages carry no parent or conversation references, so these are always
        /// null.
        /// </summary>
        public string RefToParent { get { return null; } }
        public string RefToConversation { get { return null; } }
        /// <summary>
        /// GetTSValue(...).Value throws when the message has no GenDate.
        /// </summary>
        public DateTime MessageDate { 
            get
            {
                SaveTargetStack(restorePoint);
                string type, MsgVersion, MIGversion, msgId, status;
                DateTime genDate;
                this.GetHenvisning(out type, out MsgVersion, out MIGversion, out genDate, out msgId, out status);
                RestoreTargetStack(restorePoint);
                // The value is the header's GenDate as converted by GetTSValue. For messages built
                // here, CreateHenvisning sets it from DateTime.Now.
                return genDate;
            }
        }

        public void SenderTopOrg(out string name, out string id, out string typeId)
        {
            SaveTargetStack(restorePoint);
            // The path is ServReq, then its Requester, then the Requester's HCP. The results of
            // TargetRequester and TargetHCP are not checked, so GetTopOrg assumes both exist.
            this.TargetServReq();
            this.TargetRequester();
            this.TargetHCP();
            // GetTopOrg may leave the Inst or a department pushed, and the restore below clears
            // them.
            this.GetTopOrg(out name, out id, out typeId);
            RestoreTargetStack(restorePoint);
        }

        public void SenderOrgAndDept(out string nameOrg, out string nameDept)
        {
            SaveTargetStack(restorePoint);
            this.TargetServReq();
            this.TargetRequester();
            this.TargetHCP();
            // Same path as SenderTopOrg, but only the first department's name is returned, never
            // the department GetTopOrg would choose.
            this.GetOrgAndDept(out nameOrg, out nameDept);
            RestoreTargetStack(restorePoint);
        }

        /// <summary>
        /// orgInst is null when the requester's HCP is a professional rather than an institution.
        /// </summary>
        public void SenderIds(out OrgInst orgInst)
        {
            SaveTargetStack(restorePoint);
            this.TargetServReq();
            this.TargetRequester();
            this.TargetHCP();
            // Collects every identifier of the requester's institution and its departments into
            // one OrgInst, using the same navigation as the other sender members.
            orgInst = this.GetAllOrgIdsFromHCP();
            RestoreTargetStack(restorePoint);
        }
            
        public void SenderPerson(out string name, out string id, out string typeId)
        {
            SaveTargetStack(restorePoint);
            this.TargetServReq();
            this.TargetRequester();
            this.TargetHCP();
            // On the requester side this returns the first named health care person under the
            // institution, or the HCProf when the HCP holds a professional.
            this.GetPerson(out name, out id, out typeId);
            RestoreTargetStack(restorePoint);
        }

        public void ReceiverTopOrg(out string name, out string id, out string typeId)
        {
            SaveTargetStack(restorePoint);
            this.TargetServReq();
            // The receiver side follows the ServProvider instead of the Requester. Everything
            // after TargetHCP is shared with SenderTopOrg.
            this.TargetServProvider();
            this.TargetHCP();
            this.GetTopOrg(out name, out id, out typeId);
            RestoreTargetStack(restorePoint);
        }

        public void ReceiverOrgAndDeptWithHER(out string nameOrg, out string nameDept, out string idDept)
        {
            SaveTargetStack(restorePoint);
            this.TargetServReq();
            this.TargetServProvider();
            this.TargetHCP();
            // Only the service provider's first department is searched for a HER id. Copy
            // recipients are not considered here.
            this.GetOrgAndDeptWithHER(out nameOrg, out nameDept, out idDept);
            RestoreTargetStack(restorePoint);
        }

        /// <summary>
        /// others gets one entry per copy recipient, in message order, and an entry is null for a
        /// recipient whose HCP is not an institution. TargetServReq is called again after each
        /// recipient because GetAllOrgIdsFromHCP leaves deeper elements on the stack. The copy
        /// recipient iterator is kept on the ServReq element, so the next call still moves forward.
        /// </summary>
        public void RecipientIds(out OrgInst orgInst, out List<OrgInst> others)
        {
            SaveTargetStack(restorePoint);
            this.TargetServReq();
            this.TargetServProvider();
            this.TargetHCP(); 
            // orgInst describes the service provider, not the copy recipients, and is null when
            // that HCP is not an institution.
            orgInst = this.GetAllOrgIdsFromHCP();
            // The list is created before the loop, so with no copy recipients the caller gets an
            // empty list rather than null.
            others = new List<OrgInst>();
            // Resets the stack to [root, ServReq]. TargetNextCopyDest needs this because it reads
            // the ServReq's copy recipient enumerator.
            this.TargetServReq();
            // Drains the copy recipient iteration so the loop below begins at the first recipient.
            while (this.TargetNextCopyDest()){}
            while (this.TargetNextCopyDest())
            {
                // Assumes every copy recipient has an HCP, because the result of TargetHCP is not
                // checked.
                this.TargetHCP(); 
                // For example, three copy recipients where the second holds an HCProf give others
                // = [OrgInst, null, OrgInst].
                others.Add(this.GetAllOrgIdsFromHCP());
                this.TargetServReq();
                
            }
            RestoreTargetStack(restorePoint);
        }

        public void ReceiverPerson(out string name, out string id, out string typeId)
        {
            SaveTargetStack(restorePoint);
            this.TargetServReq();
            this.TargetServProvider();
            this.TargetHCP();
            this.GetPerson(out name, out id, out typeId);
            RestoreTargetStack(restorePoint);
        }
        
        /// <summary>
        /// Never returns false: a missing Patient throws MandatoryTagMissingException. If it
        /// throws, the target stack is not restored.
        /// </summary>
        public bool Patient(out string name, out DateTime? birthDate)
        {
            SaveTargetStack(restorePoint);
            // Also throws MandatoryTagMissingException when ServReq is absent, before the Patient
            // check is reached.
            this.TargetServReq();
            if (!this.TargetPatient())
            {
                throw new Exceptions.MandatoryTagMissingException("Patient");
            }
            string basisForHealthServices, sex, idByRequester, id, typeId;
            DateTime? deathDate;
            // birthDate here is the DateOfBirth element alone. Unlike the DateOfBirth property, no
            // date is derived from an FNR.
            this.GetPatient(out basisForHealthServices, out sex, out birthDate, out deathDate, out name, out idByRequester, out id, out typeId);
            RestoreTargetStack(restorePoint);
            return true;

        }

        /// <summary>
        /// The receipt goes back to the requester of this referral. That is why its receiver is
        /// filled from the Requester's HCP.
        /// </summary>
        public void SetAppRecReceiver(IAppRecHandler appRec)
        {
            SaveTargetStack(restorePoint);
            TargetServReq();
            TargetRequester();
            // The results are unchecked, as on the other convenience paths, so a Requester with an
            // HCP is assumed.
            TargetHCP();

            string medSpec, partyIdReq, partyIdServProv;
            bool isInst, isHCP;
            // Only medSpec is used, and it goes to AddReceiver. The organisation and persons come
            // from SetHCP.
            GetHCP(out medSpec, out partyIdReq, out partyIdServProv, out isInst, out isHCP);
            
            // AddReceiver runs before SetHCP, so every receipt call that SetHCP makes comes after
            // the receiver has been added.
            appRec.AddReceiver(medSpec);
            // SetHCP reads this handler's stack, which at this point has the requester's HCP on
            // top.
            SetHCP(appRec);
            RestoreTargetStack(restorePoint);
        }

        /// <summary>
        /// The receipt's sender is normally this referral's service provider. If one of
        /// MyOrganizationIdents matches a copy recipient, the sender organisation is taken from
        /// that copy recipient instead. The specialty (medSpec) always comes from the service
        /// provider.
        /// </summary>
        public void SetAppRecSender(IAppRecHandler appRec)
        {
            SaveTargetStack(restorePoint);
            TargetServReq();
            TargetServProvider();
            TargetHCP();

            string medSpec, partyIdReq, partyIdServProv;
            bool isInst, isHCP;
            // medSpec is read before any copy recipient is considered, which is why the specialty
            // always comes from the service provider.
            GetHCP(out medSpec, out partyIdReq, out partyIdServProv, out isInst, out isHCP);

            appRec.AddSender(medSpec);
            // When a match is found, the helper has already pushed the copy recipient's HCP and
            // filled the sender from it, so SetHCP is skipped. The restore below pops that extra
            // entry.
            if (!FindAndSetOtherReceiverFromMyOrganizationIdents(appRec))
            {
                SetHCP(appRec);
            }
            RestoreTargetStack(restorePoint);
        }

        /// <summary>
        /// Identities are tried in the order of MyOrganizationIdents, and the first one that
        /// matches a copy recipient with an HCP is used. The pushed copy recipient HCP stays on the
        /// stack until the caller restores it.
        /// </summary>
        private bool FindAndSetOtherReceiverFromMyOrganizationIdents(IAppRecHandler appRec)
        {
            // A null list means no identities are configured, and the sender falls back to the
            // service provider.
            if (this.MyOrganizationIdents == null)
            {
                return false;
            }
            // For example, with identities A then B, where A matches no recipient and B matches
            // the second copy recipient, B's recipient is used. If both match, A wins.
            foreach (OrganizationIdent ident in this.MyOrganizationIdents)
            {
                CopyDest otherDest = FindIdentInOtherReceivers(ident);
                if (otherDest != null && otherDest.Hcp != null)
                {
                    // The copy recipient's HCP is pushed above the service provider's HCP, so
                    // SetHCP reads the copy recipient.
                    this.PushTarget(otherDest.Hcp);
                    SetHCP(appRec);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A copy recipient matches when the type and value equal either its institution's main id
        /// or one of its additional ids. Recipients without an HCP or an institution are skipped.
        /// The first match in message order is returned.
        /// </summary>
        private CopyDest FindIdentInOtherReceivers(OrganizationIdent ident)
        {
            // Reads _henvisning directly instead of going through the target stack, and assumes
            // ServReq is present.
            if (_henvisning.__ServReq.__CopyDestCollection == null)
            {
                return null;
            }
            foreach (CopyDest dest in _henvisning.__ServReq.__CopyDestCollection)
            {
                if(dest.Hcp == null || dest.Hcp.Inst == null)
                {
                    continue;
                }
                Inst inst = dest.Hcp.Inst;
                // Both the type and the value must be equal as exact strings. For example, an Inst
                // with id "100" typed "ENH" and an additional id "200" typed "HER" matches
                // ("HER","200") through the additional id, but not ("HER","100").
                if (ident.TypeId == MessageHandlerTargetingBase.GetCSValue(inst.__TypeId) && ident.IdentValue == inst.__Id)
                {
                    return dest;
                }
                // Only the institution level is searched. Departments under a copy recipient and
                // their ids never produce a match.
                AdditionalIdCollection aic = inst.AdditionalIdCollection;
                if (aic != null)
                {
                    foreach (AdditionalId additional in aic)
                    {
                        if (ident.TypeId == MessageHandlerTargetingBase.GetCSValue(additional.__Type) && ident.IdentValue == additional.__Id)
                        {
                            return dest;
                        }
                    }
                }
            }
            return null;
        }

        public void SetOriginalMsgId(IAppRecHandler appRec)
        {
            // Arguments are evaluated left to right, so MessageDate and then OriginalMsgId each
            // save and restore the stack in turn. They use the shared key one after the other,
            // never nested.
            appRec.AddOriginalMsgId(ExternalMessageTypeId, MessageDate, OriginalMsgId);
        }

        /// <summary>
        /// Prefers the ServReq id and falls back to the message header's MsgId when the ServReq id
        /// is null or empty. The same value is placed in the receipt by SetOriginalMsgId.
        /// </summary>
        public string OriginalMsgId
        {
            get
            {
                // For example, a ServReq id "REF-7" is returned as is. An empty ServReq id falls
                // back to the header MsgId.
                if (_henvisning != null && _henvisning.__ServReq != null && !string.IsNullOrEmpty(_henvisning.__ServReq.__Id))
                {
                    return _henvisning.__ServReq.__Id;
                }
                else
                {
                    // This fallback is the only path of the getter that touches the target stack,
                    // through MessageId's save and restore.
                    return MessageId;
                }
            }
                
        }
        /// <summary>
        /// Every referral read by this handler asks for an application receipt.
        /// </summary>
        public bool CreateAppRec
        {
            get { return true; }
        }
        #endregion

        /// <summary>
        /// Clears the target stack and leaves the root on top.
        /// </summary>
        public void GetHenvisning(out string type, out string MsgVersion, out string MIGversion, out System.DateTime genDate, out string msgId, out string status)
        {
            // Because the stack is reset, a caller that continues with ServReq must call
            // TargetServReq afterwards.
            XmlClasses.Henvisning element = PushHenvisning();
            type = MessageHandlerTargetingBase.GetCSValue(element.__Type);
            MsgVersion = element.__MsgVersion;
            MIGversion = element.__MIGversion;
            // .Value throws InvalidOperationException when the converted timestamp has no value,
            // so the header must carry a GenDate.
            genDate = MessageHandlerTargetingBase.GetTSValue(element.__GenDate).Value;
            msgId = element.__MsgId;
            status = MessageHandlerTargetingBase.GetCSValue(element.__Status);
        }
        /// <summary>
        /// Uses a new GUID as the message id.
        /// </summary>
        public void CreateHenvisning(string status)
        {
            // Guid.ToString() gives the 36-character hyphenated form, which becomes the header
            // MsgId.
            CreateHenvisning(Guid.NewGuid().ToString(), status);
        }
        /// <summary>
        /// Clears the target stack. The version strings are fixed to the 2005-07-08 release, and
        /// GenDate is the local current time.
        /// </summary>
        public void CreateHenvisning(string msgId, string status)
        {
            // Only header fields are written. An existing ServReq and everything under it stay in
            // place.
            XmlClasses.Henvisning element = PushHenvisning();
            // The message type code is fixed to "H" from list 7315 and is not a parameter.
            element.__Type = GetCS(MessageCode.KithCode.code_7315_MeldingstypeS1, "H");
            element.__MsgVersion = "v1.0 2005-07-08";
            element.__MIGversion = "v1.0 2005-07-08";
            // Local time, not UTC, is written as the generation date.
            element.__GenDate = MessageHandlerTargetingBase.GetTS(DateTime.Now);
            element.__MsgId = msgId;
            // status is the only caller-supplied code in the header, and GetCS looks it up in list
            // 8323.
            element.__Status = GetCS(MessageCode.KithCode.code_8323_StatusPaaMelding, status);
        }

        public void GetServReq(out System.String servType, out System.DateTime? issueDate, out System.String paymentCat, out System.String reqComment, out System.String ack, out System.String msgDescr, out System.String id)
        {
            // Reads the ServReq the stack currently targets, so TargetServReq, or AddServReqTarget
            // when building, must come first.
            ServReq element = GetTarget<ServReq>();
            servType = MessageHandlerTargetingBase.GetCSValue(element.__ServType);
            issueDate = MessageHandlerTargetingBase.GetTSValue(element.__IssueDate);
            paymentCat = MessageHandlerTargetingBase.GetCSValue(element.__PaymentCat);
            reqComment = element.__ReqComment;
            ack = MessageHandlerTargetingBase.GetCSValue(element.__Ack);
            msgDescr = MessageHandlerTargetingBase.GetCSValue(element.__MsgDescr);
            // This is the ServReq-level id that OriginalMsgId prefers over the header MsgId.
            id = element.__Id;
        }
        /// <summary>
        /// Replaces any existing ServReq and leaves the new one on top of a stack holding only the
        /// root and the ServReq.
        /// </summary>
        public void AddServReqTarget(System.String servType, System.DateTime? issueDate, System.String paymentCat, System.String reqComment, System.String ack, System.String msgDescr, System.String id)
        {
            XmlClasses.Henvisning henvisning = PushHenvisning();
            ServReq servReq = new ServReq();
            // Each coded field goes through GetCS with its own code list: 7309 here, then 8426,
            // 7304 and 8455 below.
            servReq.__ServType = GetCS(MessageCode.KithCode.code_7309_tjenestetype, servType);
            servReq.__IssueDate = MessageHandlerTargetingBase.GetTS(issueDate);
            servReq.__PaymentCat = GetCS(MessageCode.KithCode.code_8426_Debitor, paymentCat);
            servReq.__ReqComment = reqComment;
            servReq.__Ack = GetCS(MessageCode.KithCode.code_7304_Meldingsbekreftelse, ack);
            servReq.__MsgDescr = GetCS(MessageCode.KithCode.code_8455_Henvisningstype, msgDescr);
            servReq.__Id = id;
            // Assigning the new ServReq drops the previous one together with its patient, parties,
            // copy recipients and every other child.
            henvisning.__ServReq = servReq;
            this.PushTarget(servReq);
        }

        public void GetReqServ(out System.String servType, out System.String purpose, out System.DateTime? reqDate, out System.String priority, out System.String comment)
        {
            ReqServ element = GetTarget<ReqServ>();
            servType = MessageHandlerTargetingBase.GetCSValue(element.__ServType);
            purpose = MessageHandlerTargetingBase.GetCSValue(element.__Purpose);
            reqDate = MessageHandlerTargetingBase.GetTSValue(element.__ReqDate);
            priority = MessageHandlerTargetingBase.GetCSValue(element.__Priority);
            comment = element.__Comment;
        }
        public void AddReqServTarget(System.String servType, System.String purpose, System.DateTime? reqDate, System.String priority, System.String comment)
        {
            // Needs a ServReq as the current target. A ReqServ already on it is replaced.
            ServReq serv = this.GetTarget<ServReq>();
            ReqServ reqServ = new ReqServ();
            reqServ.__ServType = GetCS(MessageCode.KithCode.code_7309_tjenestetype, servType);
            reqServ.__Purpose = GetCS(MessageCode.KithCode.code_8248_FormaalMedTjenesten, purpose);
            reqServ.__ReqDate = MessageHandlerTargetingBase.GetTS(reqDate);
            reqServ.__Priority = GetCS(MessageCode.KithCode.code_8304_InternHastegrad, priority);
            reqServ.__Comment = comment;
            serv.__ReqServ = reqServ;
            this.PushTarget(reqServ);
        }

        public void GetPatient(out System.String basisForHealthServices, out System.String sex, out System.DateTime? dateOfBirth, out System.DateTime? dateOfDeath, out System.String name, out System.String idByRequester, out System.String offId, out System.String typeOffId)
        {
            Patient element = GetTarget<Patient>();
            basisForHealthServices = MessageHandlerTargetingBase.GetCSValue(element.__BasisForHealthServices);
            sex = MessageHandlerTargetingBase.GetCSValue(element.__Sex);
            dateOfBirth = MessageHandlerTargetingBase.GetTSValue(element.__DateOfBirth);
            dateOfDeath = MessageHandlerTargetingBase.GetTSValue(element.__DateOfDeath);
            name = element.__Name;
            idByRequester = element.__IdByRequester;
            offId = element.__OffId;
            typeOffId = MessageHandlerTargetingBase.GetCSValue(element.__TypeOffId);
        }
        public void AddPatientTarget(System.String basisForHealthServices, System.String sex, System.DateTime? dateOfBirth, System.DateTime? dateOfDeath, System.String name, System.String idByRequester, System.String offId, System.String typeOffId)
        {
            // The parent is the targeted element that implements IPatientParent. An existing
            // Patient there is replaced together with all of its lists.
            IPatientParent patParent = GetTarget<IPatientParent>();
            Patient patient = new Patient();
            patient.__BasisForHealthServices = GetCS(MessageCode.KithCode.code_8246_Refusjonsgrunnlag, basisForHealthServices);
            patient.__Sex = GetCS(MessageCode.KithCode.code_3101_Kjonn, sex);
            patient.__DateOfBirth = MessageHandlerTargetingBase.GetTS(dateOfBirth);
            patient.__DateOfDeath = MessageHandlerTargetingBase.GetTS(dateOfDeath);
            patient.__Name = name;
            patient.__IdByRequester = idByRequester;
            patient.__OffId = offId;
            // The identifier type is coded against list 8327. DateOfBirth and Fodselsnummer later
            // test this type for FNR, DNR and HNR.
            patient.__TypeOffId = GetCS(MessageCode.KithCode.code_8327_OffisiellPersonidentifikasjon, typeOffId);
            patParent.Patient = patient;
            this.PushTarget(patient);
        }

        public void GetAddress(out System.String type, out System.String streetAdr, out System.String postalCode, out System.String city, out System.String county, out System.String country, out System.String cityDistr)
        {
            Address element = GetTarget<Address>();
            type = MessageHandlerTargetingBase.GetCSValue(element.__Type);
            streetAdr = element.__StreetAdr;
            postalCode = element.__PostalCode;
            city = element.__City;
            county = MessageHandlerTargetingBase.GetCSValue(element.__County);
            country = MessageHandlerTargetingBase.GetCSValue(element.__Country);
            cityDistr = MessageHandlerTargetingBase.GetCSValue(element.__CityDistr);
        }
        /// <summary>
        /// Unlike the other Add methods, this does not push the address, so the parent stays the
        /// target. cityDistr is stored with its full OID and the given display text, not looked up
        /// in a code list. It is skipped when cityDistr is null.
        /// </summary>
        public void AddAddress(System.String type, System.String streetAdr, System.String postalCode, System.String city, System.String county, System.String country, System.String cityDistr, string cityDistrText)
        {
            XmlClasses.IAddressParent addrParent = GetTarget<XmlClasses.IAddressParent>();
            XmlClasses.Address address = new XmlClasses.Address();
            address.__Type = GetCS(MessageCode.KithCode.code_3401_Adressetype, type);
            address.__StreetAdr = streetAdr;
            address.__PostalCode = postalCode;
            address.__City = city;
            address.__County = GetCS(MessageCode.KithCode.code_3402_Kommunenummer, county);
            address.__Country = GetCS(MessageCode.KithCode.code_9043_Landkoder, country);
            // cityDistrText is used only inside this branch, so it is ignored when cityDistr is
            // null.
            if (cityDistr != null)
            {
                address.__CityDistr = new Kith.XmlClasses.CS();
                address.__CityDistr.__V = MessageCode.GetFullOID(cityDistr);
                address.__CityDistr.__DN = cityDistrText;
            }
            // Replaces any address already on the parent, which holds only one.
            addrParent.Address = address;
        }
        /// <summary>
        /// Returns false and resets the enumerator at the end of the list, so the next call starts
        /// at the first address again. It also returns false when there is no list at all.
        /// </summary>
        public Boolean GetNextTeleAddress(out System.String teleAddress)
        {
            teleAddress = null;
            ITeleAddressCollectionParent collParent = GetTarget<ITeleAddressCollectionParent>();
            // The enumerator is taken from the parent on every call, so the position is shared
            // with any other reader of the same parent.
            IEnumerator enume = collParent.TeleAddressEnumerator;

            if (enume == null)
                return false;

            if (!(enume.MoveNext()))
            {
                // For example, with two addresses the calls return true, true and false, and the
                // next call returns true with the first address again.
                enume.Reset();
                return false;
            }

            URL current = (URL)enume.Current;
            // A null list entry still returns true, with teleAddress left null.
            if (current != null)
                teleAddress = current.__V;

            return true;
        }
        public void AddTeleAddress(System.String teleAddress)
        {
            ITeleAddressCollectionParent colParent = GetTarget<ITeleAddressCollectionParent>();
            // The collection is created on the first add, so a parent that had none gets one here.
            if (colParent.TeleAddressCollection == null)
                colParent.TeleAddressCollection = new XmlClasses.URLCollection();

            // Addresses are appended in call order, each wrapped in a URL.
            colParent.TeleAddressCollection.Add(new Kith.XmlClasses.URL(teleAddress));
        }
        public Boolean GetNextPatientPrecaution(out System.String precaution, out System.DateTime? startDateTime, out System.DateTime? endDateTime)
        {
            precaution = null;
            startDateTime = null;
            endDateTime = null;

            Patient element = GetTarget<Patient>();
            IEnumerator enume = element.PatientPrecautionEnumerator;
            // GetNext yields the next item or null. Null is taken as the end, so all three outputs
            // stay null and false is returned.
            PatientPrecaution item = GetNext<PatientPrecaution>(element.PatientPrecautionCollection, ref enume);
            if (item != null)
            {
                precaution = item.__Precaution;
                startDateTime = MessageHandlerTargetingBase.GetTSValue(item.__StartDateTime);
                endDateTime = MessageHandlerTargetingBase.GetTSValue(item.__EndDateTime);
            }
            return item != null;
        }
        public void AddPatientPrecaution(System.String precaution, System.DateTime? startDateTime, System.DateTime? endDateTime)
        {
            // The Patient must be the current target. Precautions are appended, never replaced.
            Patient element = GetTarget<Patient>();
            PatientPrecaution item = new PatientPrecaution();
            item.__Precaution = precaution;
            item.__StartDateTime = MessageHandlerTargetingBase.GetTS(startDateTime);
            item.__EndDateTime = MessageHandlerTargetingBase.GetTS(endDateTime);

            CollectionHelper.InitCollection<PatientPrecautionCollection>(ref element.__PatientPrecautionCollection);
            element.__PatientPrecautionCollection.Add(item);
        }

        public void GetRequester(out System.String role)
        {
            Requester element = GetTarget<Requester>();
            role = MessageHandlerTargetingBase.GetCSValue(element.__Role);
        }
        /// <summary>
        /// The role is always "REQ" (Rekvirent); no parameter sets it.
        /// </summary>
        public void AddRequesterTarget()
        {
            IRequesterParent reqParent = GetTarget<IRequesterParent>();
            Requester require = new Requester();
            // The role is built as a bare CS value and display name without GetCS, so no code list
            // is consulted.
            require.__Role = new Kith.XmlClasses.CS();
            require.__Role.__V = "REQ";
            require.__Role.__DN = "Rekvirent";
            // A Requester already on the parent is replaced.
            reqParent.Requester = require;
            this.PushTarget(require);
        }
        public void GetServProvider(out System.String role)
        {
            ServProvider element = GetTarget<ServProvider>();
            role = MessageHandlerTargetingBase.GetCSValue(element.__Role);
        }
        /// <summary>
        /// The role is always "SPR" (Tjenesteyter).
        /// </summary>
        public void AddServProviderTarget()
        {
            IServProviderParent servParent = GetTarget<IServProviderParent>();
            ServProvider servProvider = new ServProvider();
            servProvider.__Role = new Kith.XmlClasses.CS();
            servProvider.__Role.__V = "SPR";
            servProvider.__Role.__DN = "Tjenesteyter";
            // As with the Requester, the role is set directly and any existing ServProvider on the
            // parent is replaced.
            servParent.ServProvider = servProvider;
            this.PushTarget(servProvider);
        }
        /// <summary>
        /// isInst and isHCProf report only which child is present. An HCP with neither child gives
        /// false for both.
        /// </summary>
        public void GetHCP(out System.String medSpeciality, out System.String partyIdByRequester, out System.String partyIdByServProv, out bool isInst, out bool isHCProf)
        {
            HCP element = GetTarget<HCP>();
            // The specialty is a CV read with GetCVValue, unlike the CS fields elsewhere.
            medSpeciality = MessageHandlerTargetingBase.GetCVValue(element.__MedSpeciality);
            partyIdByRequester = element.__PartyIdByRequester;
            partyIdByServProv = element.__PartyIdByServProv;
            // Both flags can be true when an HCP carries both children. GetTopOrg, GetPerson and
            // SetHCP then take the Inst path.
            isInst = element.__Inst != null;
            isHCProf = element.__HCProf != null;
        }
        public void AddHCPTarget(System.String medSpeciality, System.String partyIdByRequester, System.String partyIdByServProv)
        {
            IHCPParent hcpParent = GetTarget<IHCPParent>();
            HCP hcp = new HCP();
            // The specialty is coded against list 8451, while AddService codes its specialty
            // against list 8626.
            hcp.__MedSpeciality = GetCV(MessageCode.KithCode.code_8451_Fagomraade, medSpeciality);
            hcp.__PartyIdByRequester = partyIdByRequester;
            hcp.__PartyIdByServProv = partyIdByServProv;
            // Replaces any HCP already on the parent.
            hcpParent.Hcp = hcp;
            this.PushTarget(hcp);
        }
        public void GetInst(out System.String name, out System.String id, out System.String typeId)
        {
            Inst element = GetTarget<Inst>();
            name = element.__Name;
            id = element.__Id;
            typeId = MessageHandlerTargetingBase.GetCSValue(element.__TypeId);
        }
        public void AddInstTarget(System.String name, System.String id, System.String typeId)
        {
            IInstParent instParent = GetTarget<IInstParent>();
            Inst inst = new Inst();
            inst.__Name = name;
            inst.__Id = id;
            inst.__TypeId = GetCS(MessageCode.KithCode.code_8268_TypeIdentifikasjon, typeId);
            // Replacing the Inst also drops the departments and persons that hung under the old
            // one.
            instParent.Inst = inst;
            this.PushTarget(inst);
        }
        public void GetHCProf(out System.String type, out System.String name, out System.String id, out System.String typeId)
        {
            HCProf element = GetTarget<HCProf>();
            type = MessageHandlerTargetingBase.GetCSValue(element.__Type);
            name = element.__Name;
            id = element.__Id;
            typeId = MessageHandlerTargetingBase.GetCSValue(element.__TypeId);
        }
        public void AddHCProfTarget(System.String type, System.String name, System.String id, System.String typeId)
        {
            IHCProfParent hcParent = GetTarget<IHCProfParent>();
            HCProf hcp = new HCProf();
            hcp.__Type = GetCS(MessageCode.KithCode.code_9060_KategoriHelsepersonell, type);
            hcp.__Name = name;
            hcp.__Id = id;
            // The two coded fields use different lists: 9060 for the category and 8241 for the
            // identifier type.
            hcp.__TypeId = GetCS(MessageCode.KithCode.code_8241_TypeIdentifikasjonAvPersonIHelsevesenet, typeId);
            hcParent.HCProf = hcp;
            this.PushTarget(hcp);
        }
        public void GetDept(out System.String type, out System.String name, out System.String id, out System.String typeId)
        {
            Dept element = GetTarget<Dept>();
            type = MessageHandlerTargetingBase.GetCSValue(element.__Type);
            name = element.__Name;
            id = element.__Id;
            typeId = MessageHandlerTargetingBase.GetCSValue(element.__TypeId);
        }
        /// <summary>
        /// The type argument is not stored on the department.
        /// </summary>
        public void AddDeptTarget(System.String type, System.String name, System.String id, System.String typeId)
        {
            IDeptCollectionParent deptParent = GetTarget<IDeptCollectionParent>();
            Dept dept = new Dept();
            // The type is stored as a bare CS holding the given value, with no code-list lookup,
            // and is left null when type is null.
            dept.__Type = type == null ? null : new CS { __V = type };
            dept.__Name = name;
            dept.__Id = id;
            dept.__TypeId = GetCS(MessageCode.KithCode.code_8268_TypeIdentifikasjon, typeId);
            if (deptParent.DeptCollection == null)
            {
                deptParent.DeptCollection = new XmlClasses.DeptCollection();
            }
            deptParent.DeptCollection.Add(dept);
            // The new department is left on top, so AddAdditionalId calls that follow attach ids
            // to it. GetAllOrgIdsFromHCP reads department ids in the same way.
            this.PushTarget(dept);
        }
        public void GetHCPerson(out System.String name, out System.String id, out System.String typeId)
        {
            HCPerson element = GetTarget<HCPerson>();
            name = element.__Name;
            id = element.__Id;
            typeId = MessageHandlerTargetingBase.GetCSValue(element.__TypeId);
        }
        public void AddHCPersonTarget(System.String name, System.String id, System.String typeId)
        {
            IHCPersonCollectionParent personParent = GetTarget<IHCPersonCollectionParent>();
            HCPerson person = new HCPerson();
            person.__Name = name;
            person.__Id = id;
            person.__TypeId = GetCS(MessageCode.KithCode.code_8268_TypeIdentifikasjon, typeId);
            if (personParent.HCPersonCollection == null)
            {
                personParent.HCPersonCollection = new XmlClasses.HCPersonCollection();
            }
            // Persons are appended and the new one is pushed, so its additional ids can be added
            // next. SetHCP reads them back with the person on top.
            personParent.HCPersonCollection.Add(person);
            this.PushTarget(person);
        }


        /// <summary>
        /// Returns false and pushes nothing when there is no sub-organisation.
        /// </summary>
        public bool TargetSubOrg()
        {
            ISubOrgParent subOrgParent = GetTarget<ISubOrgParent>();
            // The null check is done here, so nothing is pushed on false and the parent stays the
            // target.
            if (subOrgParent.SubOrgChild == null)
                return false;

            PushTarget(subOrgParent.SubOrgChild);
            return true;
        }
        /// <summary>
        /// The sub-organisation's TypeId is a plain string, not a coded value, so it is returned as
        /// stored.
        /// </summary>
        public void GetSubOrg(out System.String name, out System.String id, out System.String typeId)
        {
            SubOrg element = GetTarget<SubOrg>();
            name = element.__Name;
            id = element.__Id;
            typeId = element.__TypeId;
        }
        public void AddSubOrgTarget(System.String name, System.String id, System.String typeId)
        {
            ISubOrgParent subOrgParent = GetTarget<ISubOrgParent>();
            SubOrg subOrg = new SubOrg();
            subOrg.__Name = name;
            subOrg.__Id = id;
            // typeId goes in as given, and GetSubOrg returns it unchanged.
            subOrg.__TypeId = typeId;
            // Replaces any sub-organisation on the parent.
            subOrgParent.SubOrgChild = subOrg;
            this.PushTarget(subOrg);
        }
        
        /// <summary>
        /// Works like GetNextTeleAddress: at the end it resets and returns false, and a null entry
        /// returns true with null outputs.
        /// </summary>
        public Boolean GetNextAdditionalId(out System.String id, out System.String type)
        {
            id = null;
            type = null;
            IAdditionalIdCollectionParent addIdParent = GetTarget<IAdditionalIdCollectionParent>();
            // In this class it is called with an Inst, a department, a health care person or an
            // HCProf on top.
            IEnumerator enume = addIdParent.AdditionalIdEnumerator;

            if (enume == null)
                return false;

            if (!(enume.MoveNext()))
            {
                // The drain loops rely on this reset. For example, ids A and B give true (A), true
                // (B), false, and then true (A) again. A loop stopped after A is finished by the
                // drain (B, then false), so the next loop restarts at A.
                enume.Reset();
                return false;
            }

            AdditionalId current = (AdditionalId)enume.Current;
            if (current != null)
            {
                id = current.__Id;
                type = MessageHandlerTargetingBase.GetCSValue(current.__Type);
            }
            
            return true;
        }
        public void AddAdditionalId(System.String id, System.String type)
        {
            IAdditionalIdCollectionParent addIdParent = GetTarget<IAdditionalIdCollectionParent>();
            AdditionalId addId = new AdditionalId();
            addId.__Id = id;
            addId.__Type = GetCS(MessageCode.KithCode.code_8268_TypeIdentifikasjon, type);

            if (addIdParent.AdditionalIdCollection == null)
            {
                addIdParent.AdditionalIdCollection = new XmlClasses.AdditionalIdCollection();
            }
            // Appended without pushing, so several ids can be added in a row to the same parent.
            addIdParent.AdditionalIdCollection.Add(addId);
        }

        public void GetPatRelHCP(out System.String relation, out System.DateTime? startDateTime, out System.DateTime? endDateTime)
        {
            PatRelHCP element = GetTarget<PatRelHCP>();
            relation = MessageHandlerTargetingBase.GetCSValue(element.__Relation);
            startDateTime = MessageHandlerTargetingBase.GetTSValue(element.__StartDateTime);
            endDateTime = MessageHandlerTargetingBase.GetTSValue(element.__EndDateTime);
        }
        public void AddPatRelHCPTarget(System.String relation, System.DateTime? startDateTime, System.DateTime? endDateTime)
        {
            // Needs the Patient as the current target. Relations are appended, never replaced.
            Patient patient = GetTarget<Patient>();
            PatRelHCP patHCP = new PatRelHCP();
            patHCP.__Relation = GetCS(MessageCode.KithCode.code_7319_Pasientrelasjon, relation);
            patHCP.__StartDateTime = MessageHandlerTargetingBase.GetTS(startDateTime);
            patHCP.__EndDateTime = MessageHandlerTargetingBase.GetTS(endDateTime);
            CollectionHelper.InitCollection<PatRelHCPCollection>(ref patient.__PatRelHCPCollection);
            // The value returned by Add is pushed, so the stack holds whatever element the
            // collection keeps.
            this.PushTarget(patient.__PatRelHCPCollection.Add(patHCP));
        }

        /// <summary>
        /// Steps out of the previous PatRelperson first, so repeated calls move across siblings
        /// instead of nesting.
        /// </summary>
        public Boolean TargetNextPatRelperson()
        {
            StepOutIfCurrentTargetTypeOf<PatRelperson>();
            Patient patient = GetTarget<Patient>();
            IEnumerator enume = patient.PatRelpersonEnumerator;
            return TargetNext(patient.__PatRelpersonCollection, ref enume);
        }
        public void GetPatRelperson(out System.String description, out System.DateTime? dateOfBirth, out System.String sex, out System.String occupation, out System.String role, out System.String ethnicBelonging, out System.String name, out System.String offID, out System.String typeOffId)
        {
            PatRelperson element = GetTarget<PatRelperson>();
            description = element.__Description;
            dateOfBirth = MessageHandlerTargetingBase.GetTSValue(element.__DateOfBirth);
            sex = MessageHandlerTargetingBase.GetCSValue(element.__Sex);
            occupation = MessageHandlerTargetingBase.GetCSValue(element.__Occupation);
            // role is a plain string, not a coded value.
            role = element.__Role;
            ethnicBelonging = MessageHandlerTargetingBase.GetCSValue(element.__EthnicBelonging);
            name = element.__Name;
            offID = element.__OffId;
            typeOffId = MessageHandlerTargetingBase.GetCSValue(element.__TypeOffId);
        }
        public void AddPatRelpersonTarget(System.String description, System.DateTime? dateOfBirth, System.String sex, System.String occupation, System.String role, System.String ethnicBelonging, System.String name, System.String offID, System.String typeOffId)
        {
            Patient patient = GetTarget<Patient>();
            PatRelperson personRel = new PatRelperson();
            personRel.__Description = description;
            personRel.__DateOfBirth = MessageHandlerTargetingBase.GetTS(dateOfBirth);
            personRel.__Sex = GetCS(MessageCode.KithCode.code_3101_Kjonn, sex);
            // The occupation goes into a bare CS value with no code system attached. It is not
            // validated against a code list like the other coded fields.
            CS occup = new CS();
            occup.__V = occupation;
            personRel.__Occupation = occup;
            personRel.__Role = role;
            personRel.__EthnicBelonging = GetCS(MessageCode.KithCode.code_8423_EtniskTilhorighet, ethnicBelonging);
            personRel.__Name = name;
            personRel.__OffId = offID;
            // The related person's identifier type uses list 8268, while the patient's own type
            // uses list 8327 in AddPatientTarget.
            personRel.__TypeOffId = GetCS(MessageCode.KithCode.code_8268_TypeIdentifikasjon, typeOffId);
            CollectionHelper.InitCollection<PatRelpersonCollection>(ref patient.__PatRelpersonCollection);
            this.PushTarget(patient.__PatRelpersonCollection.Add(personRel));
        }

        public Boolean TargetNextPatRelInst()
        {
            // Moves across the Patient's institution relations in the same way
            // TargetNextPatRelperson moves across person relations.
            StepOutIfCurrentTargetTypeOf<PatRelInst>();
            Patient patient = GetTarget<Patient>();
            IEnumerator enume = patient.PatRelinstEnumerator;
            return TargetNext(patient.__PatRelInstCollection, ref enume);
        }
        public void GetPatRelInst(out System.String nameInst, out System.String workingTime, out System.String contactPerson)
        {
            PatRelInst element = GetTarget<PatRelInst>();
            nameInst = element.__NameInst;
            workingTime = element.__WorkingTime;
            contactPerson = element.__ContactPerson;
        }
        public void AddPatRelInstTarget(System.String nameInst, System.String workingTime, System.String contactPerson)
        {
            Patient patient = GetTarget<Patient>();
            PatRelInst patRelInst = new PatRelInst();
            patRelInst.__NameInst = nameInst;
            patRelInst.__WorkingTime = workingTime;
            patRelInst.__ContactPerson = contactPerson;
            CollectionHelper.InitCollection<PatRelInstCollection>(ref patient.__PatRelInstCollection);
            patient.__PatRelInstCollection.Add(patRelInst);
            // The local item is pushed here, not the value returned by Add.
            this.PushTarget(patRelInst);
        }

        public void GetMedication(
            out System.String drugId, out System.String comment, out System.String status,
            out System.String intendedDuration, out System.String intendedDurationKode,
            out System.String quantitySupplied, out System.String quantitySuppliedKode,
            out System.String unitDose, out System.String unitDoseKode,
            out System.String dosageText)
        {
            // Throws when the targeted InfItem has no Medication. Callers can check hasMedication
            // from GetInfItem first.
            InfItem element = GetTarget<InfItem>();
            if (element.__Medication == null)
            {
                throw new Exceptions.MandatoryTagMissingException("Medication");
            }
            drugId = MessageHandlerTargetingBase.GetCVValue(element.__Medication.__DrugId);
            comment = element.__Medication.__Comment;
            status = MessageHandlerTargetingBase.GetCSValue(element.__Medication.__Status);

            // GetPQValue returns the amount and hands back the unit through its out parameter, so
            // each quantity yields a value and unit pair.
            intendedDuration = MessageHandlerTargetingBase.GetPQValue(element.__Medication.__IntendedDuration, out intendedDurationKode);
            quantitySupplied = MessageHandlerTargetingBase.GetPQValue(element.__Medication.__QuantitySupplied, out quantitySuppliedKode);
            unitDose = MessageHandlerTargetingBase.GetPQValue(element.__Medication.__UnitDose, out unitDoseKode);

            dosageText = element.__Medication.__DosageText;
        }
        public void AddMedication(
            System.String drugId, System.String comment, System.String status,
            System.String intendedDuration, System.String intendedDurationKode,
            System.String quantitySupplied, System.String quantitySuppliedKode,
            System.String unitDose, System.String unitDoseKode,
            System.String dosageText)
        {
            InfItem element = GetTarget<InfItem>();
            Medication medication = new Medication();
            // The drug id is stored as both value and display name, with no code system.
            CV cv = new CV();
            cv.__DN = drugId;
            cv.__V = drugId;
            medication.__DrugId = cv;
            medication.__Comment = comment;
            medication.__Status = GetCS(MessageCode.KithCode.code_7307_StatusForMedisinering, status);

            // A quantity is written only when its value is non-null. The unit code is then written
            // as given, even when it is null.
            if (intendedDuration != null)
            {
                PQ temp = new PQ();
                temp.__V = intendedDuration;
                temp.__VSpecified = true;
                temp.__U = intendedDurationKode;
                medication.__IntendedDuration = temp;
            }

            if (quantitySupplied != null)
            {
                PQ temp = new PQ();
                temp.__V = quantitySupplied;
                temp.__VSpecified = true;
                temp.__U = quantitySuppliedKode;
                medication.__QuantitySupplied = temp;
            }

            if (unitDose != null)
            {
                PQ temp = new PQ();
                temp.__V = unitDose;
                temp.__VSpecified = true;
                temp.__U = unitDoseKode;
                medication.__UnitDose = temp;
            }
            medication.__DosageText = dosageText;
            // Replaces any Medication already on the InfItem.
            element.__Medication = medication;
        }
        public void GetObservation(out System.String description, out System.String comment)
        {
            InfItem element = GetTarget<InfItem>();
            // Throws as GetMedication does. hasObservation from GetInfItem tells beforehand
            // whether an Observation is present.
            if (element.__Observation == null)
            {
                throw new Exceptions.MandatoryTagMissingException("Observation");
            }
            description = element.__Observation.__Description;
            comment = element.__Observation.__Comment;
        }
        public void AddObservation(System.String description, System.String comment)
        {
            InfItem element = GetTarget<InfItem>();
            Observation observation = new Observation();
            observation.__Description = description;
            observation.__Comment = comment;
            element.__Observation = observation;
        }
        public void GetAppointment(out System.DateTime? startDateTime, out System.DateTime? endDateTime, out System.String resourceId, out System.String index, out System.String service)
        {
            Booking element = GetTarget<Booking>();
            // Reads from the Booking target, so TargetBooking must have succeeded first. A Booking
            // without an Appointment throws.
            if (element.__Appointment == null)
            {
                throw new Exceptions.MandatoryTagMissingException("Appointment");
            }
            startDateTime = MessageHandlerTargetingBase.GetTSValue(element.__Appointment.__StartDateTime);
            endDateTime = MessageHandlerTargetingBase.GetTSValue(element.__Appointment.__EndDateTime);
            resourceId = element.__Appointment.__ResourceId;
            index = element.__Appointment.__Index;
            service = MessageHandlerTargetingBase.GetCSValue(element.__Appointment.__Service);
        }
        public void AddAppointment(System.DateTime? startDateTime, System.DateTime? endDateTime, System.String resourceId, System.String index, System.String service)
        {
            Booking element = GetTarget<Booking>();
            Appointment appointment = new Appointment();
            appointment.__StartDateTime = MessageHandlerTargetingBase.GetTS(startDateTime);
            appointment.__EndDateTime = MessageHandlerTargetingBase.GetTS(endDateTime);
            appointment.__ResourceId = resourceId;
            appointment.__Index = index;
            appointment.__Service = GetCS(MessageCode.KithCode.code_8264_TjenestekoderForTimereservasjon, service);

            element.__Appointment = appointment;
        }

        public void GetRelation(out System.Boolean? guardien, out System.String relationCode, out System.String description)
        {
            PatRelperson element = GetTarget<PatRelperson>();
            // The Relation sits under a PatRelperson, so TargetNextPatRelperson must have targeted
            // one.
            if (element.__Relation == null)
            {
                throw new Exceptions.MandatoryTagMissingException("Relation");
            }
            // The guardian flag comes back as bool?, and AddRelation writes it through getBL.
            guardien = MessageHandlerTargetingBase.GetBLValueBool(element.__Relation.__Guardien);
            relationCode = MessageHandlerTargetingBase.GetCSValue(element.__Relation.__RelationCode);
            description = element.__Relation.__Description;
        }
        public void AddRelation(System.Boolean? guardien, System.String relationCode, System.String description)
        {
            PatRelperson element = GetTarget<PatRelperson>();
            Relation relation = new Relation();
            relation.__Guardien = getBL(guardien);
            relation.__RelationCode = GetCS(MessageCode.KithCode.code_8422_Omsorgsrolle, relationCode);
            relation.__Description = description;
            element.__Relation = relation;
        }

        public void GetConsent(out System.String consentStatus, out System.DateTime? consentDate, out System.String merknad)
        {
            IConsentParent consentParent = GetTarget<IConsentParent>();
            // Unlike most Get* methods here, a missing Consent gives three nulls instead of
            // throwing.
            if (consentParent.Consent == null)
            {
                consentStatus = null;
                consentDate = null;
                merknad = null;
                return;
            }
            consentStatus = MessageHandlerTargetingBase.GetCVValue(consentParent.Consent.__ConsentStatus);
            consentDate = MessageHandlerTargetingBase.GetTSValue(consentParent.Consent.__ConsentDate);
            merknad = consentParent.Consent.__Merknad;
        }
        public void AddConsent(System.String consentStatus, System.DateTime? consentDate, System.String merknad)
        {
            IConsentParent consentParent = GetTarget<IConsentParent>();
            Consent consent = new Consent();
            // The status is a CV coded against list 3109.
            consent.__ConsentStatus = GetCV(MessageCode.KithCode.code_3109_Samtykke, consentStatus);
            consent.__ConsentDate = MessageHandlerTargetingBase.GetTS(consentDate);
            consent.__Merknad = merknad;
            consentParent.Consent = consent;
        }

        /// <summary>
        /// Throws NullReferenceException when ReqServ has no Service.
        /// </summary>
        public void GetService(out System.String servId, out System.String medSpeciality, out System.String admCat)
        {
            ReqServ element = GetTarget<ReqServ>();
            Service service = element.__Service;
            servId = MessageHandlerTargetingBase.GetCVValue(service.__ServId);
            medSpeciality = MessageHandlerTargetingBase.GetCVValue(service.__MedSpeciality);
            admCat = MessageHandlerTargetingBase.GetCSValue(service.__AdmCat);
        }
        /// <summary>
        /// servId is stored as a bare CV value with no code system.
        /// </summary>
        public void AddService(System.String servId, System.String medSpeciality, System.String admCat)
        {
            ReqServ element = GetTarget<ReqServ>();
            Service service = new Service();
            // A null servId leaves ServId unset instead of writing an empty code.
            if (servId != null)
            {
                service.__ServId = new CV { __V = servId };
            }
            service.__MedSpeciality = GetCV(MessageCode.KithCode.code_8626_Fagomraade, medSpeciality);
            service.__AdmCat = GetCS(MessageCode.KithCode.code_8240_Kontakttype, admCat);
            // Replaces any Service already on the ReqServ.
            element.__Service = service;
        }

        public bool TargetNextInfItem()
        {
            // InfItems are listed under the Patient, so the Patient must be on the stack below.
            StepOutIfCurrentTargetTypeOf<InfItem>();
            Patient patient = GetTarget<Patient>();
            IEnumerator enume = patient.InfItemEnum;
            return TargetNext(patient.__InfItemCollection, ref enume);
        }
        public void GetInfItem(out System.String type, out System.DateTime? startDateTime, out System.DateTime? endDateTime, out System.DateTime? orgDate, out bool hasResultItem, out bool hasMedication, out bool hasObservation)
        {
            InfItem element = GetTarget<InfItem>();
            orgDate = MessageHandlerTargetingBase.GetTSValue(element.__OrgDate);
            endDateTime = MessageHandlerTargetingBase.GetTSValue(element.__EndDateTime);
            startDateTime = MessageHandlerTargetingBase.GetTSValue(element.__StartDateTime);
            type = MessageHandlerTargetingBase.GetCSValue(element.__Type);
            // The three flags let a caller choose between TargetResultItem, GetMedication and
            // GetObservation without triggering their exceptions.
            hasResultItem = element.__ResultItem != null;
            hasMedication = element.__Medication != null;
            hasObservation = element.__Observation != null;
        }
        public void AddInfItemTarget(System.String type, System.DateTime? startDateTime, System.DateTime? endDateTime, System.DateTime? orgDate)
        {
            Patient patient = GetTarget<Patient>();
            InfItem item = new InfItem();
            item.__Type = GetCS(MessageCode.KithCode.code_8233_KliniskOpplysning, type);
            item.__StartDateTime = MessageHandlerTargetingBase.GetTS(startDateTime);
            item.__EndDateTime = MessageHandlerTargetingBase.GetTS(endDateTime);
            item.__OrgDate = MessageHandlerTargetingBase.GetTS(orgDate);
            CollectionHelper.InitCollection<InfItemCollection>(ref patient.__InfItemCollection);
            patient.__InfItemCollection.Add(item);
            // The new item is pushed so a medication, observation or result item can be attached
            // to it next.
            this.PushTarget(item);
        }
        /// <summary>
        /// Pushes the ResultItem even when it is null. The return value of PushTarget is ignored
        /// here, unlike in the bool Target* methods.
        /// </summary>
        public void TargetResultItem()
        {
            InfItem element = GetTarget<InfItem>();
            PushTarget(element.__ResultItem);
        }
        public void GetResultItem(out System.String servType, out System.DateTime? invDate, out System.String comment, out System.String devResultInd, out bool hasTextResult, out bool hasInterval, out bool hasNumRestult, out bool hasDateResult)
        {
            ResultItem element = GetTarget<ResultItem>();
            comment = element.__Comment;
            invDate = MessageHandlerTargetingBase.GetTSValue(element.__InvDate);
            servType = MessageHandlerTargetingBase.GetCSValue(element.__ServType);
            devResultInd = MessageHandlerTargetingBase.GetCSValue(element.__DevResultInd);
            // The flags report which result children exist. GetInterval, GetNumResult and
            // GetDateResult throw when their child is absent.
            hasTextResult = element.__TextResult != null;
            hasInterval = element.__Interval != null;
            hasNumRestult = element.__NumResult != null;
            hasDateResult = element.__DateResult != null;
        }
        public void AddResultItemTarget(System.String servType, System.DateTime? invDate, System.String comment, System.String devResultInd)
        {
            InfItem infItem = GetTarget<InfItem>();
            ResultItem item = new ResultItem();
            item.__ServType = GetCS(MessageCode.KithCode.code_7309_tjenestetype, servType);
            item.__InvDate = MessageHandlerTargetingBase.GetTS(invDate);
            item.__Comment = comment;
            // The deviation indicator uses list 1203, the same list AddNumResult uses for the
            // arithmetic comparator.
            item.__DevResultInd = GetCS(MessageCode.KithCode.code_1203_ForholdsOperatorer, devResultInd);
            // Replaces any ResultItem already on the InfItem.
            infItem.__ResultItem = item;
            this.PushTarget(item);
        }
        public void TargetTextResult()
        {
            ResultItem element = GetTarget<ResultItem>();
            // Like TargetResultItem, this pushes without a null check and returns nothing.
            PushTarget(element.__TextResult);
        }
        public void AddTextResultTarget()
        {
            ResultItem element = GetTarget<ResultItem>();
            TextResult item = new TextResult();
            element.__TextResult = item;
            this.PushTarget(item);
        }
        public bool TargetResult()
        {
            TextResult element = GetTarget<TextResult>();
            // Passes PushTarget's result straight back to the caller.
            return PushTarget(element.__Result);
        }
        public void GetResult(out System.String heading, out System.String textResultValue, out System.String textCode, out System.String textCodeKodeverk)
        {
            Result element = GetTarget<Result>();
            heading = MessageHandlerTargetingBase.GetCSValue(element.__Heading);
            textResultValue = element.__TextResultValue;
            textCode = MessageHandlerTargetingBase.GetCVValue(element.__TextCode);
            // The code system comes from the same TextCode as the value.
            textCodeKodeverk = MessageHandlerTargetingBase.GetCVKodeverk(element.__TextCode);
        }
        public void AddResult(System.String heading, System.String textResultValue, System.String textCode, System.String textCodeKodeverk)
        {
            TextResult element = GetTarget<TextResult>();
            Result item = new Result();
            item.__Heading = GetCS(MessageCode.KithCode.code_8311_TypeTekstsvarS1, heading);
            item.__TextResultValue = textResultValue;
            // The text code is kept only when both the code and its code system are given. If
            // either is null, no TextCode is written.
            if (textCode != null && textCodeKodeverk != null)
            {
                item.__TextCode = new CV
                {
                    __V = textCode,
                    __S = MessageCode.GetFullOID(textCodeKodeverk)
                };
            }
            // Replaces any Result already on the TextResult.
            element.__Result = item;
        }
        public void GetInterval(out System.String low, out System.String lowKode, out System.String high, out System.String highKode)
        {
            ResultItem element = GetTarget<ResultItem>();
            if (element.__Interval == null)
            {
                throw new Exceptions.MandatoryTagMissingException("Interval");
            }
            low = MessageHandlerTargetingBase.GetPQValue(element.__Interval.__Low, out lowKode);
            high = MessageHandlerTargetingBase.GetPQValue(element.__Interval.__High, out highKode);
        }
        public void AddInterval(System.String low, System.String lowKode, System.String high, System.String highKode)
        {
            ResultItem element = GetTarget<ResultItem>();
            Interval interval = new Interval();
            // Each bound is built on its own with GetPQ against unit list 9085.
            interval.__Low = GetPQ(low, MessageCode.KithCode.code_9085_Maaleenhet, lowKode);
            interval.__High = GetPQ(high, MessageCode.KithCode.code_9085_Maaleenhet, highKode);
            element.__Interval = interval;
        }
        public void GetNumResult(out System.String arithmeticComp, out System.String numResultValue, out System.String numResultValueKode)
        {
            ResultItem element = GetTarget<ResultItem>();
            if (element.__NumResult == null)
            {
                throw new Exceptions.MandatoryTagMissingException("NumResult");
            }
            numResultValue = MessageHandlerTargetingBase.GetPQValue(element.__NumResult.__NumResultValue, out numResultValueKode);
            arithmeticComp = MessageHandlerTargetingBase.GetCSValue(element.__NumResult.__ArithmeticComp);
        }
        public void AddNumResult(System.String arithmeticComp, System.String numResultValue, System.String numResultValueKode)
        {
            ResultItem element = GetTarget<ResultItem>();
            NumResult item = new NumResult();
            item.__ArithmeticComp = GetCS(MessageCode.KithCode.code_1203_ForholdsOperatorer, arithmeticComp);
            item.__NumResultValue = GetPQ(numResultValue, MessageCode.KithCode.code_9085_Maaleenhet, numResultValueKode);
            // Replaces any NumResult already on the ResultItem.
            element.__NumResult = item;
        }
        public void GetDateResult(out System.DateTime? dateResultValue)
        {
            ResultItem element = GetTarget<ResultItem>();
            if (element.__DateResult == null)
            {
                throw new Exceptions.MandatoryTagMissingException("DateResult");
            }
            dateResultValue = MessageHandlerTargetingBase.GetTSValue(element.__DateResult.__DateResultValue);
        }
        public void AddDateResult(System.DateTime? dateResultValue)
        {
            ResultItem element = GetTarget<ResultItem>();
            DateResult item = new DateResult();
            item.__DateResultValue = MessageHandlerTargetingBase.GetTS(dateResultValue);
            // Replaces any DateResult already on the ResultItem.
            element.__DateResult = item;
        }
        public void TargetClinInv()
        {
            ResultItem element = GetTarget<ResultItem>();
            // Pushes the ResultItem's ClinInv without a null check, so GetClinInv assumes one is
            // there.
            PushTarget(element.__ClinInv);
        }
        public void GetClinInv(out System.String id, out System.String idKodeverk)
        {
            ClinInv element = GetTarget<ClinInv>();
            id = MessageHandlerTargetingBase.GetCVValue(element.__Id);
            idKodeverk = MessageHandlerTargetingBase.GetCVKodeverk(element.__Id);
        }
        public void AddClinInvTarget(System.String id, System.String idKodeverk)
        {
            ResultItem element = GetTarget<ResultItem>();
            ClinInv item = new ClinInv();
            CV cv = new CV();
            cv.__V = id;
            // The id value is stored without a code-list lookup. Only its code system is converted
            // with GetFullOID.
            cv.__S = MessageCode.GetFullOID(idKodeverk);
            item.__Id = cv;
            element.__ClinInv = item;
            // The ClinInv is pushed so AddSpec calls can follow.
            this.PushTarget(item);
        }
        public bool GetNextSpec(out System.String spec, out System.String specKodeverk)
        {
            ClinInv element = GetTarget<ClinInv>();
            IEnumerator enume = element.SpecEnum;
            // Returns false at the end of the ClinInv's Spec list, with both outputs null.
            CV cv = GetNext<CV>(element.__SpecCollection, ref enume);
            spec = null;
            specKodeverk = null;
            if (cv != null)
            {
                spec = MessageHandlerTargetingBase.GetCVValue(cv);
                specKodeverk = MessageHandlerTargetingBase.GetCVKodeverk(cv);
            }
            return cv != null;
        }
        public void AddSpec(System.String spec, System.String specKodeverk)
        {
            ClinInv element = GetTarget<ClinInv>();
            CV cv = new CV();
            cv.__V = spec;
            cv.__S = MessageCode.GetFullOID(specKodeverk);
            CollectionHelper.InitCollection<CVCollection>(ref element.__SpecCollection);
            // Entries are appended in call order.
            element.__SpecCollection.Add(cv);
        }
        public bool TargetNextComment()
        {
            StepOutIfCurrentTargetTypeOf<XmlClasses.Comment>();
            // The parent is the targeted element implementing ICommentCollectionParent. The
            // step-out above first removes a previous Comment.
            ICommentCollectionParent element = GetTarget<ICommentCollectionParent>();
            IEnumerator enume = element.CommentEnum;
            return TargetNext(element.CommentCollection, ref enume);
        }
        public void GetComment(out System.String heading, out System.String textResultValue)
        {
            XmlClasses.Comment comment = GetTarget<XmlClasses.Comment>();
            textResultValue = comment.__TextResultValue;
            heading = MessageHandlerTargetingBase.GetCSValue(comment.__Heading);
        }
        public void AddCommentTarget(System.String heading, System.String textResultValue)
        {
            ICommentCollectionParent commentParent = GetTarget<ICommentCollectionParent>();
            XmlClasses.Comment comment = new XmlClasses.Comment();
            // The heading uses list 8231, the same list AddReasonAsTextTarget uses.
            comment.__Heading = GetCS(MessageCode.KithCode.code_8231_typeTekstsvar, heading);
            comment.__TextResultValue = textResultValue;
            if (commentParent.CommentCollection == null)
            {
                commentParent.CommentCollection = new XmlClasses.CommentCollection();
            }
            commentParent.CommentCollection.Add(comment);
            // The new comment is pushed so AddCodedComment calls can follow.
            this.PushTarget(comment);
        }
        public bool GetNextCodedComment(out System.String codedComment)
        {
            XmlClasses.Comment comment = GetTarget<XmlClasses.Comment>();
            IEnumerator enume = comment.CodedCommentEnumerator;
            CV item = GetNext<CV>(comment.CodedCommentCollection, ref enume);
            if (item == null)
            {
                codedComment = null;
                return false;
            }
            else
            {
                codedComment = MessageHandlerTargetingBase.GetCVValue(item);
                return true;
            }
        }
        public void AddCodedComment(System.String codedComment)
        {
            XmlClasses.Comment comment = GetTarget<XmlClasses.Comment>();
            // Coded comments are always validated against code list 8403, whatever parent the
            // comment has.
            CV cv = GetCV(MessageCode.KithCode.code_8403_BarnevernetsRolle, codedComment);
            CollectionHelper.InitCollection<CVCollection>(ref comment.__CodedCommentCollection);
            comment.__CodedCommentCollection.Add(cv);
        }

        public Boolean TargetNextCopyDest()
        {
            // Steps out of the current CopyDest first so the next sibling is targeted. Otherwise
            // the enumerator would be read from a CopyDest instead of the ServReq.
            StepOutIfCurrentTargetTypeOf<CopyDest>();
            ServReq element = GetTarget<ServReq>();
            IEnumerator enume = element.CopyDestEnumerator;
            return TargetNext(element.__CopyDestCollection, ref enume);
        }

        public void GetCopyDest(out System.String role)
        {
            CopyDest element = GetTarget<CopyDest>();
            role = MessageHandlerTargetingBase.GetCSValue(element.__Role);
        }
        public void AddCopyDestTarget(System.String role)
        {
            ServReq element = GetTarget<ServReq>();
            CopyDest item = new CopyDest();
            // The recipient role is coded against list 8112.
            item.__Role = GetCS(MessageCode.KithCode.code_8112_RolleTilMottaker, role);
            CollectionHelper.InitCollection<CopyDestCollection>(ref element.__CopyDestCollection);
            element.__CopyDestCollection.Add(item);
            // The new recipient is pushed so AddHCPTarget can attach its HCP next. RecipientIds
            // and FindIdentInOtherReceivers later read that HCP.
            this.PushTarget(item);
        }

        public Boolean GetNextCopyDestRole(out System.String msgType, out System.String reqComMethod, out System.String actComMethod)
        {
            CopyDest element = GetTarget<CopyDest>();
            IEnumerator enume = element.CopyDestRoleEnum;
            CopyDestRole current = GetNext<CopyDestRole>(element.__CopyDestRoleCollection, ref enume);
            actComMethod = null;
            reqComMethod = null;
            msgType = null;
            if (current != null)
            {
                actComMethod = MessageHandlerTargetingBase.GetCSValue(current.__ActComMethod);
                reqComMethod = MessageHandlerTargetingBase.GetCSValue(current.__ReqComMethod);
                msgType = MessageHandlerTargetingBase.GetCSValue(current.__MsgType);
            }

            return current != null;
        }
        public void AddCopyDestRole(System.String msgType, System.String reqComMethod, System.String actComMethod)
        {
            CopyDest element = GetTarget<CopyDest>();
            CopyDestRole item = new CopyDestRole();
            item.__MsgType = GetCS(MessageCode.KithCode.code_8263_MeldingstyperHenvisning, msgType);
            item.__ReqComMethod = GetCS(MessageCode.KithCode.code_8235_Kommunikasjonsmetode, reqComMethod);
            // The requested and actual communication methods share list 8235.
            item.__ActComMethod = GetCS(MessageCode.KithCode.code_8235_Kommunikasjonsmetode, actComMethod);
            CollectionHelper.InitCollection<CopyDestRoleCollection>(ref element.__CopyDestRoleCollection);
            element.__CopyDestRoleCollection.Add(item);
        }

        public void GetBooking(out System.String name, out System.String id, out System.String typeId)
        {
            Booking element = GetTarget<Booking>();
            name = element.__Name;
            id = element.__Id;
            // typeId is a plain string, not a coded value.
            typeId = element.__TypeId;
        }
        public void AddBookingTarget(System.String name, System.String id, System.String typeId)
        {
            // A Booking hangs under a RefDoc, so TargetNextRefDoc or AddRefDocTarget must come
            // first. An existing Booking is replaced.
            RefDoc element = GetTarget<RefDoc>();
            Booking booking = new Booking();
            booking.__Name = name;
            booking.__Id = id;
            booking.__TypeId = typeId;
            element.__Booking = booking;
            this.PushTarget(booking);
        }

        public void GetCareSituation(out System.String description, out System.String custodyType, out System.String custodyOwner, out System.String careSituation, out System.String nativeLanguage)
        {
            Patient element = GetTarget<Patient>();
            // Gives nulls rather than throwing when the element is absent, as GetConsent does.
            if (element.__CareSituation == null)
            {
                description = null;
                custodyType = null;
                custodyOwner = null;
                careSituation = null;
                nativeLanguage = null;
                return;
            }
            description = element.__CareSituation.__Description;
            custodyType = MessageHandlerTargetingBase.GetCSValue(element.__CareSituation.__CustodyType);
            custodyOwner = element.__CareSituation.__CustodyOwner;
            careSituation = MessageHandlerTargetingBase.GetCSValue(element.__CareSituation.__CareSituationType);
            nativeLanguage = MessageHandlerTargetingBase.GetCSValue(element.__CareSituation.__NativeLanguage);
        }
        public void AddCareSituation(System.String description, System.String custodyType, System.String custodyOwner, System.String careSituation, System.String nativeLanguage)
        {
            Patient element = GetTarget<Patient>();
            CareSituation careS = new CareSituation();
            careS.__Description = description;
            careS.__CustodyType = GetCS(MessageCode.KithCode.code_9513_Foreldreansvar, custodyType);
            careS.__CustodyOwner = custodyOwner;
            careS.__CareSituationType = GetCS(MessageCode.KithCode.code_3105_Bosituasjon_barn_og_ungdom, careSituation);
            careS.__NativeLanguage = GetCS(MessageCode.KithCode.code_8417_Hjemmespraak, nativeLanguage);
            // Replaces any CareSituation on the Patient. Its three coded fields use lists 9513,
            // 3105 and 8417.
            element.__CareSituation = careS;
        }

        public Boolean GetNextNeedTranslator(out System.String person, out System.Boolean? isDeaf, out System.Boolean? isBlind, out System.String language, out System.String preferredTranslator, out System.DateTime? translatorEndDate, out System.String note)
        {
            Patient element = GetTarget<Patient>();
            IEnumerator enume = element.NeedTranslatorEnumerator;
            NeedTranslator item = GetNext<NeedTranslator>(element.NeedTranslatorCollection, ref enume);
            // At the end of the list every output is set to null and false is returned.
            if (item == null)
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
            person = item.__Person;
            isDeaf = MessageHandlerTargetingBase.GetBLValueBool(item.__IsDeaf);
            isBlind = MessageHandlerTargetingBase.GetBLValueBool(item.__IsBlind);
            language = MessageHandlerTargetingBase.GetCSValue(item.__Language);
            preferredTranslator = item.__PreferredTranslator;
            translatorEndDate = MessageHandlerTargetingBase.GetTSValue(item.__TranslatorEndDate);
            note = item.__Note;
            return true;
        }
        public void AddNeedTranslator(System.String person, System.Boolean? isDeaf, System.Boolean? isBlind, System.String language, System.String preferredTranslator, System.DateTime? translatorEndDate, System.String note)
        {
            Patient element = GetTarget<Patient>();
            NeedTranslator needTra = new NeedTranslator();
            needTra.__Person = person;
            needTra.__IsDeaf = getBL(isDeaf);
            needTra.__IsBlind = getBL(isBlind);
            needTra.__Language = GetCS(MessageCode.KithCode.code_3303_Spraak, language);
            needTra.__PreferredTranslator = preferredTranslator;
            needTra.__TranslatorEndDate = MessageHandlerTargetingBase.GetTS(translatorEndDate);
            needTra.__Note = note;
            // Entries are appended to the Patient's list, never replaced.
            CollectionHelper.InitCollection<NeedTranslatorCollection>(ref element.__NeedTranslatorCollection);
            element.__NeedTranslatorCollection.Add(needTra);
        }

        public Boolean TargetNextRefDoc()
        {
            StepOutIfCurrentTargetTypeOf<RefDoc>();
            // Reference documents are listed under the ServReq, so the ServReq must be on the
            // stack below.
            ServReq element = GetTarget<ServReq>();
            IEnumerator enume = element.RefDocEnumerator;
            return TargetNext(element.__RefDocCollection, ref enume);
        }
        public void GetRefDoc(out System.DateTime? issueDate, out System.String msgType, out System.String id)
        {
            RefDoc element = GetTarget<RefDoc>();
            issueDate = MessageHandlerTargetingBase.GetTSValue(element.__IssueDate);
            msgType = MessageHandlerTargetingBase.GetCSValue(element.__MsgType);
            id = element.__Id;
        }
        public void AddRefDocTarget(System.DateTime? issueDate, System.String msgType, System.String id)
        {
            ServReq element = GetTarget<ServReq>();
            RefDoc item = new RefDoc();
            item.__Id = id;
            item.__MsgType = GetCS(MessageCode.KithCode.code_8263_MeldingstyperHenvisning, msgType);
            item.__IssueDate = MessageHandlerTargetingBase.GetTS(issueDate);
            CollectionHelper.InitCollection<RefDocCollection>(ref element.__RefDocCollection);
            // Pushes the value returned by Add, as AddPatRelHCPTarget does.
            PushTarget(element.__RefDocCollection.Add(item));
        }
        #endregion
        /// <summary>
        /// Copies the targeted HCP into the receipt: the address first, then either the institution
        /// with its additional ids, departments and persons, or the professional with its
        /// additional ids. The appRec.StepOut and StepOut calls after each department and person
        /// keep the receipt's target stack level with this handler's stack. Removing one would nest
        /// the next sibling under the previous one.
        /// </summary>
        private void SetHCP(IAppRecHandler appRec)
        {
            // The address is popped again right away so TargetInst below looks under the HCP, not
            // under the address.
            if (TargetAddress())
            {
                string address, type, streetAdr, postalCode, city, county, country;
                // The last output lands in the local named address but is the city district.
                // appRec.AddAddress takes no district, so the district is not copied into the
                // receipt.
                this.GetAddress(out type, out streetAdr, out postalCode, out city, out county, out country, out address);
                appRec.AddAddress(type, streetAdr, postalCode, city, county, country);
                StepOut();
            }

            // The Inst stays pushed for the rest of this block, and the caller's
            // RestoreTargetStack removes it.
            if (TargetInst())
            {
                string name, id, typeName;
                GetInst(out name, out id, out typeName);
                appRec.AddInst(name, id, typeName);

                string addId, addTypeName;
                // Institution-level additional ids are copied before any department, so on the
                // receipt they follow AddInst directly.
                while (GetNextAdditionalId(out addId, out addTypeName)){}
                while (GetNextAdditionalId(out addId, out addTypeName))
                {
                    appRec.AddAdditionalId(addId, addTypeName);    
                }
                while (TargetNextDept()){}
                // For example, departments D1 and D2 lead to AddDept(D1), D1's ids and
                // appRec.StepOut, then AddDept(D2), D2's ids and appRec.StepOut, so both become
                // siblings on the receipt.
                while (TargetNextDept())
                {
                    string type, deptName, deptId, deptTypeName;
                    GetDept(out type, out deptName, out deptId, out deptTypeName);
                    appRec.AddDept(type, deptName, deptId, deptTypeName);

                    string id2, typeName2;
                    while (GetNextAdditionalId(out id2, out typeName2)){}
                    while (GetNextAdditionalId(out id2, out typeName2))
                    {
                        appRec.AddAdditionalId(id2, typeName2);    
                    }
                    appRec.StepOut();
                    StepOut();
                }

                // Persons are read from the Inst after all departments. The StepOut calls in the
                // department loop have already brought the stack back to the Inst.
                while (TargetNextHCPerson()){}
                while (TargetNextHCPerson())
                {
                    string name2, id3, typeName3;
                    GetHCPerson(out name2, out id3, out typeName3);
                    appRec.AddHCPerson(name2, id3, typeName3);
                    string id2, typeName2;
                    while (GetNextAdditionalId(out id2, out typeName2)){}
                    while (GetNextAdditionalId(out id2, out typeName2))
                    {
                        appRec.AddAdditionalId(id2, typeName2);
                    }
                    appRec.StepOut();
                    StepOut();
                }
                
            }
            else if (TargetHCProf())
            {
                // Reached only when the HCP has no Inst. An HCP with neither child adds nothing to
                // the receipt beyond its address.
                string type, name, id, typeName;
                GetHCProf(out type, out name, out id, out typeName);
                appRec.AddHCProf(type, name, id, typeName);
                string id2, typeName2;
                while (GetNextAdditionalId(out id2, out typeName2)){}
                while (GetNextAdditionalId(out id2, out typeName2))
                {
                    appRec.AddAdditionalId(id2, typeName2);
                }
            }
        }

        #region IKithMessage implementation

        public void TargetServReq()
        {
            // Either leaves the stack at [root, ServReq] or throws. It never pushes ServReq on top
            // of the current target.
            PushServReq();
        }
        /// <summary>
        /// Resets the stack to ServReq before pushing ReqServ, so any earlier target is lost.
        /// </summary>
        public bool TargetReqServ()
        {
            this.TargetServReq();
            ServReq serv = GetTarget<ServReq>();
            return this.PushTarget(serv.__ReqServ);
        }
        public bool TargetPatient()
        {
            // The parent is looked up on the current stack. Every convenience member here calls
            // this right after TargetServReq, so the ServReq is the parent.
            IPatientParent patParent = (IPatientParent)GetTarget<IPatientParent>();
            return this.PushTarget(patParent.Patient);
        }
        public bool TargetRequester()
        {
            // As with TargetPatient, the parent is whichever IRequesterParent the stack targets,
            // which is the ServReq in every caller here.
            IRequesterParent reqParent = (IRequesterParent)GetTarget<IRequesterParent>();
            return this.PushTarget(reqParent.Requester);
        }
        public bool TargetServProvider()
        {
            IServProviderParent servParent = (IServProviderParent)GetTarget<IServProviderParent>();
            return PushTarget(servParent.ServProvider);
        }
        
        public Boolean TargetBooking()
        {
            // Needs a RefDoc as the current target.
            RefDoc element = GetTarget<RefDoc>();
            return PushTarget(element.__Booking);
        }
        /// <summary>
        /// Hides the base TargetHCP. A call made through a base-class reference does not reach this
        /// version.
        /// </summary>
        public new bool TargetHCP()
        {
            IHCPParent hcpParent = GetTarget<IHCPParent>();
            return PushTarget(hcpParent.Hcp);
        }
        /// <summary>
        /// Also declared with new, so it has the same limit as TargetHCP when called through a
        /// base-class reference.
        /// </summary>
        public new bool TargetInst()
        {
            IInstParent instParent = GetTarget<IInstParent>();
            return this.PushTarget(instParent.Inst);
        }
        public bool TargetHCProf()
        {
            IHCProfParent hcpParent = GetTarget<IHCProfParent>();
            return this.PushTarget(hcpParent.HCProf);
        }
        public bool TargetNextDept()
        {
            // The enumerator is taken from the parent on every call. The drain loops in this class
            // rely on that position carrying over between calls and between callers.
            StepOutIfCurrentTargetTypeOf<Dept>();
            IDeptCollectionParent deptsParent = GetTarget<IDeptCollectionParent>();
            IEnumerator enume = deptsParent.DeptEnumerator;
            return TargetNext(deptsParent.DeptCollection, ref enume);
        }
        public Boolean TargetNextHCPerson()
        {
            StepOutIfCurrentTargetTypeOf<HCPerson>();
            IHCPersonCollectionParent personParent = GetTarget<IHCPersonCollectionParent>();
            IEnumerator enume = personParent.HCPersonEnumerator;
            return TargetNext(personParent.HCPersonCollection, ref enume);
        }
        public Boolean TargetNextPatRelHCP()
        {
            StepOutIfCurrentTargetTypeOf<PatRelHCP>();
            Patient patient = GetTarget<Patient>();
            IEnumerator enume = patient.PatRelHCPEnumerator;
            return TargetNext(patient.PatRelHCPCollection, ref enume);
        }
        public Boolean TargetNextReasonAsText()
        {
            StepOutIfCurrentTargetTypeOf<ReasonAsText>();
            ServReq element = GetTarget<ServReq>();
            IEnumerator enume = element.ReasonAsTextEnumerator;
            return TargetNext(element.ReasonAsTextCollection, ref enume);
        }
        public void GetReasonAsText(out System.String heading, out System.String textResultValue)
        {
            ReasonAsText element = GetTarget<ReasonAsText>();
            textResultValue = element.__TextResultValue;
            heading = MessageHandlerTargetingBase.GetCSValue(element.__Heading);
        }
        public void AddReasonAsTextTarget(System.String heading, System.String textResultValue)
        {
            ServReq element = GetTarget<ServReq>();
            ReasonAsText item = new ReasonAsText();
            // The heading uses list 8231, as comment headings do.
            item.__Heading = GetCS(MessageCode.KithCode.code_8231_typeTekstsvar, heading);
            item.__TextResultValue = textResultValue;
            CollectionHelper.InitCollection<ReasonAsTextCollection>(ref element.__ReasonAsTextCollection);
            element.__ReasonAsTextCollection.Add(item);
            this.PushTarget(item);
        }

        public Boolean GetNextTextCode(out string textCode, out System.String textCodeKodeverk)
        {
            ITextCodeCollectionParent element = GetTarget<ITextCodeCollectionParent>();
            IEnumerator enume = element.TextCodeEnumerator;
            CV cv = GetNext<CV>(element.TextCodeCollection, ref enume);
            // Both outputs come from GetCV even when cv is null at the end of the list. Only the
            // return value should be trusted to mean "no more".
            MessageHandlerTargetingBase.GetCV(cv, out textCode, out textCodeKodeverk);
            return cv != null;
        }
        public void AddTextCode(string textCode, string textCodeKodeverk)
        {
            ITextCodeCollectionParent element = GetTarget<ITextCodeCollectionParent>();
            if (element.TextCodeCollection == null)
            {
                element.TextCodeCollection = new CVCollection();
            }
            // GetCV receives the code system first and the code second, the same order as in
            // AddDiagnosisTarget.
            element.TextCodeCollection.Add(GetCV(textCodeKodeverk, textCode));
        }

        public bool TargetNextDiagnosis()
        {
            // Diagnoses are listed under the ServReq, so the ServReq must be on the stack below.
            StepOutIfCurrentTargetTypeOf<Diagnosis>();
            ServReq element = GetTarget<ServReq>();
            IEnumerator enume = element.DiagnosisEnumerator;
            return TargetNext(element.__DiagnosisCollection, ref enume);
        }
        public void GetDiagnosis(out string concept, out string conceptKodeverk)
        {
            Diagnosis element = GetTarget<Diagnosis>();
            concept = MessageHandlerTargetingBase.GetCVValue(element.__Concept);
            conceptKodeverk = MessageHandlerTargetingBase.GetCVKodeverk(element.__Concept);
        }
        public void AddDiagnosisTarget(string concept, string conceptKodeverk)
        {
            ServReq element = GetTarget<ServReq>();
            Diagnosis item = new Diagnosis();
            // The code system argument comes first here, the reverse of the Add* methods that take
            // a code list constant.
            item.__Concept = GetCV(conceptKodeverk, concept);
            CollectionHelper.InitCollection<DiagnosisCollection>(ref element.__DiagnosisCollection);
            // Pushes the value returned by Add, so modifiers can be attached to the new diagnosis
            // next.
            PushTarget(element.__DiagnosisCollection.Add(item));
        }
        public bool TargetNextModifier()
        {
            StepOutIfCurrentTargetTypeOf<Modifier>();
            IModifierCollectionParent element = GetTarget<IModifierCollectionParent>();
            IEnumerator enume = element.ModifierEnum;
            return TargetNext(element.ModifierCollection, ref enume);
        }
        public void GetModifier(out string name)
        {
            Modifier element = GetTarget<Modifier>();
            name = MessageHandlerTargetingBase.GetCSValue(element.__Name);
        }

        public void AddModifierTarget(string nameKode, string nameTekst)
        {
            IModifierCollectionParent element = GetTarget<IModifierCollectionParent>();
            if (element.ModifierCollection == null)
            {
                element.ModifierCollection = new ModifierCollection();
            }
            Modifier item = new Modifier();
            // The name is built by MessageHelper.GetAtcCS from the given code and text, rather
            // than by GetCS with a code list.
            item.__Name = MessageHelper.GetAtcCS(nameKode, nameTekst);
            PushTarget(element.ModifierCollection.Add(item));
        }

        public bool GetNextValue(out string value, out string valueKodeverk)
        {
            Modifier element = GetTarget<Modifier>();
            IEnumerator enume = element.ValueEnum;
            CV cv = GetNext<CV>(element.ValueCollection, ref enume);
            // As in GetNextTextCode, both outputs are computed from cv even when it is null. Only
            // the return value marks the end.
            value = MessageHandlerTargetingBase.GetCVValue(cv);
            valueKodeverk = MessageHandlerTargetingBase.GetCVKodeverk(cv);
            return cv != null;
        }
        /// <summary>
        /// The value is first tried against ICD-10. If that lookup throws, the value is stored as
        /// given under the caller's code system, so invalid ICD-10 values are never rejected.
        /// </summary>
        public void AddValue(string value, string valueKodeverk)
        {
            Modifier element = GetTarget<Modifier>();
            // The collection is made ready before the lookup, so both paths below add to it.
            CollectionHelper.InitCollection<CVCollection>(ref element.__ValueCollection);
            CV cv;
            try
            {
                // When this lookup succeeds, valueKodeverk is ignored and the value is stored
                // under the ICD-10 list.
                cv = GetCV(MessageCode.KithCode.code_7110_Icd10, value);
            }
            catch (Exception)
            {
                // Any exception from the lookup lands here, not only a rejected code. For example,
                // value "X" with some other code system is stored as V "X" with that system's full
                // OID.
                cv = new CV();
                cv.__V = value;
                cv.__S = MessageCode.GetFullOID(valueKodeverk);
            }
            element.ValueCollection.Add(cv);
        }
        public bool TargetAddress()
        {
            IAddressParent addresParent = GetTarget<IAddressParent>();
            // SetHCP calls this with an HCP on top and pops the address again with StepOut.
            return this.PushTarget(addresParent.Address);
        }
        #endregion
    }
}
