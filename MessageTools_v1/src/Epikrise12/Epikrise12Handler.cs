/*
 * Reads and builds one version of a discharge-summary message held as an in-memory XML object
 * tree, and copies its parties into an application receipt. All navigation goes through a target
 * stack from the base class. Target and TargetNext methods push a child element, Get methods read
 * the element on top, Add...Target methods create a child and push it, and plain Add methods
 * attach a child without pushing. The readers for sender, receiver, patient and header each save
 * the stack under one name, rebuild a path from the root through ServRprt, read, and restore the
 * saved stack. Schema checking of an incoming stream runs on a throw-away copy whose attachment
 * content is removed first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses;
using IPatientParent = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses.IPatientParent;
using IAddressParent = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses.IAddressParent;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MessageCodes;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12
{
    using Epikrise12 = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses.Epikrise12;

    /// <summary>
    /// Both constructors leave only the root on the stack, so any caller's first navigation starts
    /// at the message element. Every party path below the root passes through ServRprt. Only
    /// PushServRprt and AddServRprtTarget push it, so a reader that needs a party begins with
    /// TargetServRprt, which throws when ServRprt is absent.
    /// </summary>
    public class Epikrise12Handler : EpikriseHandler, IEpikrise12Handler
    {
        /// <summary>
        /// Every public reader saves and restores under this one name. Two such readers must not be
        /// nested inside each other's save/restore window.
        /// </summary>
        const string restorePoint = "EpikriseHandlerRestorePoint";

        /// <summary>
        /// Readonly and set once in a constructor, so the tree that every navigation starts from
        /// keeps its identity and only its contents change. CreateEpikrise and AddServRprtTarget
        /// write fields on this object rather than replacing it.
        /// </summary>
        readonly Epikrise12 _epikrise;


        /// <summary>
        /// Instantiates a new Epikrise-message
        /// </summary>
        public Epikrise12Handler()
        {
            // The root has to exist before PushEpikrise, which throws MandatoryTagMissingException
            // when the root is null.
            _epikrise = new Epikrise12();
            // CreateEpikrise and AddServRprtTarget each clear the stack back to this root before
            // writing, so a new message can be filled by calling them in either order without any
            // extra navigation.
            PushEpikrise();
        }

        /// <summary>
        /// Instantiates an Epikrise-message from an xml-stream
        /// </summary>
        /// <param name="xmlStream">the stream with the Epikrise-Xml</param>
        /// <param name="verifySchema">states if the handler should verify against the schema</param>
        internal Epikrise12Handler(Stream xmlStream, bool verifySchema)
        {
            // The stack starts out holding only the root, so navigation always begins at the
            // message element.
            _epikrise = DeserializeMessage<Epikrise12>(xmlStream, verifySchema);
            // If DeserializeMessage hands back null, PushEpikrise throws
            // MandatoryTagMissingException for the message, so a constructed handler always has a
            // root to navigate from.
            PushEpikrise();
        }



        
        #region Base

        protected override object RootNode
        {
            // Returns the live tree rather than a copy, so every edit made through the Add methods
            // shows through this property at once.
            get { return _epikrise; }
        }

        protected override XmlSchemaSet SchemaSet
        {
            get
            {
                // A new set is built on every access. The resolver lets schemas referenced from
                // the main schema resolve through Tools.XmlResourceResolver.
                XmlSchemaSet retVal = new XmlSchemaSet();
                retVal.XmlResolver = new Tools.XmlResourceResolver();
                retVal.Add(Namespaces.Epikrise_v12_2012_02_15.schema);
                return retVal;
            }
        }

        protected override string SerializeToNamespace
        {
            // The same namespace text is also written literally inside VerifySchema. Changing it
            // here alone would make this property and the re-serialized validation copy disagree.
            get { return "http://www.kith.no/xmlstds/epikrise/2012-02-15"; }
        }

        protected override string XsltResourceName()
        {
            // Only the resource name is returned. Finding and applying the stylesheet is done by
            // the code that calls this override.
            return "Epikrise_v1-2_2html.xsl";
        }

        protected override string SchemaLocation
        {
            // This is the schema file name for this message version. SchemaSet itself loads its
            // schema through the Namespaces entry, not through this name.
            get { return "Epikrise-v1.2.xsd"; }
        }

        public override Stream GetOriginalMessageStream()
        {
            return null;
        }

        protected override void VerifySchema(Stream xmlStream)
        {
            // Deserialized with verification off, because validation happens once below on the
            // stream that is actually checked.
            Epikrise12 copy = DeserializeMessage<Epikrise12>(xmlStream,false);
            // Each part of the test guards the next dereference. Example: a message with ServRprt
            // and an empty RefDoc collection is not rewritten, so the stream is validated exactly
            // as it was read.
            if (copy.__ServRprt != null && copy.__ServRprt.__RefDocCollection != null && copy.__ServRprt.__RefDocCollection.Count > 0)
            {
                // Only this throw-away copy loses its attachment content. The handler's own
                // message keeps its RefDoc content.
                RemoveContent(copy.__ServRprt.__RefDocCollection);
                // The parameter now points at a newly serialized stream. The caller's stream is
                // left as it was, apart from its read position.
                xmlStream = SerializeMessage(copy, "http://www.kith.no/xmlstds/epikrise/2012-02-15", null, Encoding.UTF8);
            }
            // Both branches need the rewind: deserialization has read the stream to its end, and
            // the freshly serialized stream may not start at 0.
            xmlStream.Position = 0;
            // By now the stream is either the caller's own stream, rewound, or the re-serialized
            // copy without attachment content. In both cases validation starts at its first byte.
            VerifySchemaBase(xmlStream);
        }

        private static void RemoveContent(RefDocCollection c)
        {
            //Schema diff between 1-2 and 1-2-2. In 1-2 __Content is not optional
            foreach (RefDoc refdoc in c)
            {
                // Null entries in the collection are passed over instead of being dereferenced, so
                // a sparse collection does not throw here.
                if (refdoc != null)
                {
                    refdoc.__Content = null;
                }
            }
        }

        /// <summary>
        /// The receipt goes back to the summary's sender, so the ServProvider HCP is copied in as
        /// the receipt's receiver. The stack still ends at that HCP when SetHCP runs.
        /// </summary>
        public override void SetAppRecReceiver(IAppRecHandler appRec)
        {
            // The stack is restored at the end, so the caller keeps its position even though
            // TargetServRprt below clears the stack back to the root.
            SaveTargetStack(restorePoint);
            TargetServRprt();
            TargetServProvider();
            // The path is root, ServRprt, ServProvider, HCP. Each Target call reads its parent
            // from the element pushed by the step before, so the order of these calls cannot
            // change.
            TargetHCP();
            string msgSender;
            bool isInst, isHCProf;
            GetHCP(out msgSender, out isInst, out isHCProf);

            appRec.AddReceiver(msgSender);
            // SetHCP copies the HCP on top of the stack into the receipt: first its address, then
            // either the institution with its departments and persons, or the professional.
            SetHCP(appRec);
            RestoreTargetStack(restorePoint);
        }

        /// <summary>
        /// This side of the exchange is the Requester, so its HCP becomes the receipt's sender. The
        /// receiver block is then chosen from a matching copy destination when one exists.
        /// </summary>
        public override void SetAppRecSender(IAppRecHandler appRec)
        {
            // The path is root, ServRprt, Requester, HCP, mirroring SetAppRecReceiver but on the
            // requesting side.
            SaveTargetStack(restorePoint);
            TargetServRprt();
            TargetRequester();
            TargetHCP();
            string msgReceiver;
            bool isInst, isHCProf;
            GetHCP(out msgReceiver, out isInst, out isHCProf);

            appRec.AddSender(msgReceiver);

            // The Requester HCP stays pushed while the copy destinations are searched. On a hit,
            // the matching destination's HCP is pushed above it and written into the receipt. On a
            // miss nothing is pushed, so the fallback SetHCP below still reads the Requester HCP.
            if (!FindAndSetOtherReceiverFromMyOrganizationIdents(appRec))
            {
                SetHCP(appRec); //If not found index bach in copydest, use defalult receiver (ServRprt/Requster/DptChn/HCP)								
            }

			// One restore drops both the Requester path and any copy-destination HCP pushed during
			// the search, so no separate StepOut is needed here.
			RestoreTargetStack(restorePoint);
        }

        /// <summary>
        /// Returns false when no own identifiers are configured or none of them matches a copy
        /// destination. Identifiers are tried in list order, and the first hit wins. On a hit the
        /// copy destination's HCP is left pushed, so SetHCP reads it. The caller's
        /// RestoreTargetStack undoes that push.
        /// </summary>
        private bool FindAndSetOtherReceiverFromMyOrganizationIdents(IAppRecHandler appRec)
        {
            // With no identifiers configured the search is skipped, and the caller falls back to
            // the Requester HCP.
            if (MyOrganizationIdents == null)
            {
                return false;
            }
            foreach (OrganizationIdent id in MyOrganizationIdents)
            {
                // Each identifier scans all copy destinations again. With three identifiers and
                // two destinations, up to six destination visits run before the method gives up.
                CopyDest copyDest = FindIdentInOtherReceivers(id);
                if (copyDest != null && copyDest.Hcp != null)
                {
                    // PushTarget works on the object reference, so the SetHCP call that follows
                    // reads directly from this destination's HCP without any further Target calls.
                    PushTarget(copyDest.Hcp);
                    SetHCP(appRec);
                    // Only the first matching identifier writes to the receipt. Later identifiers
                    // are not tried, even if they would also match.
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// A copy destination matches when the identifier's type and value both equal either the
        /// institution's main id or any of its additional ids. Destinations whose HCP has no Inst
        /// are skipped. Destinations are searched in document order. __ServRprt is dereferenced
        /// directly, so a message without ServRprt raises NullReferenceException here.
        /// </summary>
        private CopyDest FindIdentInOtherReceivers(OrganizationIdent ident)
        {
            // A message without copy destinations has nothing to match, and the caller then uses
            // the Requester HCP.
            if (_epikrise.__ServRprt.__CopyDestCollection == null)
            {
                return null;
            }
            foreach (CopyDest receiver in _epikrise.__ServRprt.__CopyDestCollection)
            {
                if (receiver.Hcp != null && receiver.Hcp.Inst != null)
                {
                    Inst inst = receiver.Hcp.Inst;

                    // Both type and value must match as strings with exact case. Example: an ident
                    // typed "HER" with value "123" matches an Inst whose id type code value is
                    // "HER" and whose Id is "123", but not one whose Id is "0123".
                    if (ident.TypeId == GetCSValue(inst.__TypeId) && ident.IdentValue == inst.__Id)
                        return receiver;
                    // When the main id does not match, the institution's additional ids are tried
                    // in order. Department ids are never searched.
                    if (inst.AdditionalIdCollection != null)
                    {
                        foreach (AdditionalId additionalId in inst.AdditionalIdCollection)
                        {
                            if (ident.TypeId == GetCSValue(additionalId.__Type) && ident.IdentValue == additionalId.__Id)
                                return receiver;
                        }
                    }
                }
            }

            return null;
        }

        public override void SetOriginalMsgId(IAppRecHandler appRec)
        {
            // The three values are read one after another. Because of that, the save-and-restore
            // windows inside MessageDate and OriginalMsgId never overlap under the shared restore
            // point.
            appRec.AddOriginalMsgId(ExternalMessageTypeId, MessageDate, OriginalMsgId);
        }

        /// <summary>
        /// The service provider's id for the referenced message is preferred. When it is null or
        /// empty, this message's own MsgId is reported instead.
        /// </summary>
        public override string OriginalMsgId
        {
            get
            {
                // Example: a ServProvId of "" counts as absent, just like null, so the message's
                // own MsgId is returned instead.
                if (_epikrise != null &&
                    _epikrise.__ServRprt != null &&
                    !String.IsNullOrEmpty(_epikrise.__ServRprt.__ServProvId))
                {
                    return _epikrise.__ServRprt.__ServProvId; //If there is a original message id. So set it in AppRec
                }
                else
                {
                    // MessageId goes through GetEpikrise, which casts GenDate. A message without
                    // GenDate therefore throws here as well.
                    return MessageId; //If no original (this is the original?) message id. So set meg-id of this message in AppRec
                }
            }
        }

        public override bool CreateAppRec
        {
            get
            {
                return true;
            }
        }

        public override void Validate()
        {
            // Serializes the current tree as it stands and validates the result. Unlike
            // VerifySchema, no copy is made and RefDoc content stays in.
            VerifySchemaBase(SerializeMessage());
        }

        public override MessageType MessageType
        {
            get { return MessageType.EPIKRISE; }
        }

        public override MessageVersion MessageVersion
        {
            get { return MessageVersion.v12; }
        }

        public override string ExternalMessageTypeId
        {
            get
            {
                return "EPIKRISE";
            }
        }

        /// <summary>
        /// An official id typed FNR takes precedence over the explicit birth date, because the date
        /// is derived from the id. The type is compared exactly as stored, with no case folding,
        /// unlike in Fodselsnummer.
        /// </summary>
        public override DateTime? DateOfBirth
        {
            get
            {
                SaveTargetStack(restorePoint);
                TargetServRprt();
                TargetPatient();
                string sex, name, idByServProvider, idByRequester, offId, typeOffId;
                DateTime? dateOfBirth, dateOfDeath;
                // Only dateOfBirth, offId and typeOffId are used below. The other outputs are
                // filled and then dropped.
                GetPatient(out sex, out dateOfBirth, out dateOfDeath, out name, out idByServProvider, out idByRequester, out offId, out typeOffId);
                RestoreTargetStack(restorePoint);

                // Both conditions must hold: the type must be FNR and the id non-empty. Otherwise
                // the stored DateOfBirth, which may be null, is returned.
                if (typeOffId == HelseIdTypes.FNR.ToString() && !String.IsNullOrEmpty(offId))
                {
                    return MessageTools_v1.Tools.Converter.ToDateOfBirth(offId);
                }
                else
                {
                    // Example: a type "DNR" with a non-empty id skips the conversion and returns
                    // the stored date of birth, which is null when the Patient has none.
                    return dateOfBirth;
                }
            }
        }

        /// <summary>
        /// This is the part of the number after the first six characters. For an 11-character
        /// "01017012345" it returns "12345". A 12-character DUF number gives 6 characters.
        /// </summary>
        public override string Personnummer
        {
            get
            {
                // Fodselsnummer opens and closes its own save-and-restore window before this
                // method continues, so nothing is left pushed on the stack.
                string fodselsnummer = Fodselsnummer;
                if (String.IsNullOrEmpty(fodselsnummer))
                {
                    return null;
                }
                // Fodselsnummer only returns non-empty strings of length 11 or 12, so Substring(6)
                // cannot run past the end.
                return fodselsnummer.Substring(6);
            }
        }

        public override string Fodselsnummer
        {
            get
            {
                SaveTargetStack(restorePoint);
                TargetServRprt();
                TargetPatient();
                string sex, name, idByServProvider, idByRequester, offId, typeOffId;
                DateTime? dateOfBirth, dateOfDeath;
                GetPatient(out sex, out dateOfBirth, out dateOfDeath, out name, out idByServProvider, out idByRequester, out offId, out typeOffId);
                RestoreTargetStack(restorePoint);

                // The type is upper-cased, so "fnr" and "FNR" are accepted alike.
                string identType = typeOffId != null ? typeOffId.ToUpper() : null;
                // An id is accepted only as 11 characters with type FNR, DNR or HNR, or as 12
                // characters with type DUF. Anything else, including a null type, gives null.
                if ((offId != null) && ((offId.Length == 11 && (identType == "FNR" || identType == "DNR" || identType == "HNR")) || (identType == "DUF" && offId.Length == 12)))
                {
                    // Example: "01017012345" typed "hnr" is upper-cased to HNR, passes the
                    // 11-character test and is returned unchanged.
                    return offId;
                }
                // Example: an 11-character id typed DUF, a 12-character id typed FNR, or any id
                // with no type all reach this return and give null.
                return null;
            }
        }

        public override string MessageId
        {
            get
            {
                // GetEpikrise starts with PushEpikrise, which clears the stack. The save
                // beforehand is what lets the caller keep its position.
                SaveTargetStack(restorePoint);
                DateTime msgGenDate;
                string typeId,idMgsVer,MIGversion,id, status;
                GetEpikrise(out typeId, out idMgsVer, out MIGversion, out msgGenDate, out id, out status);
                RestoreTargetStack(restorePoint);

                // The MsgId is returned exactly as stored and can be null.
                return id;
            }
        }

        public override string RefToParent
        {
            get { return null; }
        }

        public override string RefToConversation
        {
            get { return null; }
        }

        public override DateTime MessageDate
        {
            get
            {
                SaveTargetStack(restorePoint);
                string typeId,idMgsVer,MIGversion,id, status;
                DateTime msgGenDate;
                // A missing GenDate makes the cast inside GetEpikrise throw here, before
                // RestoreTargetStack runs.
                GetEpikrise(out typeId, out idMgsVer, out MIGversion, out msgGenDate, out id, out status);
                RestoreTargetStack(restorePoint);

                return msgGenDate;
            }
        }

        public override void SenderTopOrg(out string name, out string id, out string typeId)
        {
            // This is the same path as SetAppRecReceiver (root, ServRprt, ServProvider, HCP), so
            // the sender is always taken from the service provider.
            SaveTargetStack(restorePoint);
            TargetServRprt();
            TargetServProvider();
            TargetHCP();
            GetTopOrg(out name, out id, out typeId);
            RestoreTargetStack(restorePoint);
        }

        //Get topOrg(Inst) information
        private void GetTopOrg(out string name, out string id, out string typeId)
        {
            // All three outputs start as null, so a professional-only HCP returns nothing.
            name = null;
            id = null;
            typeId = null;
            string msgSender;
            bool isInst, isHCProf;
            GetHCP(out msgSender, out isInst, out isHCProf);
            // Only an institution HCP has a top organisation. For a professional, the nulls set
            // above are returned.
            if (isInst)
            {				
                TargetInst();
                string deptType;
                // GetInst returns the Inst object itself, which is needed below to reset its
                // department walk.
                Inst inst=GetInst(out name, out deptType, out id, out typeId);

                
                // Example: an Inst with an empty name and departments named "" and "Ward A" yields
                // "Ward A", together with that department's id and id type.
                if (String.IsNullOrEmpty(name))
                {
                    //No topOrg, use dept
                    while (TargetNextDept())
                    {
                        // Each call overwrites name, id and typeId. If no department has a name,
                        // the outputs end up with the last department's values and an empty or
                        // null name. With no departments at all, they keep the institution's id
                        // and id type.
                        GetDept(out deptType, out name, out id, out typeId);
                        if (!String.IsNullOrEmpty(name))
                        {
                            // Resets the department walk so that a later TargetNextDept begins
                            // again at the first department.
                            inst.ResetDeptEnumerator();
                            break;
                        }
                    }
                }
            }
        }

        public override void SenderOrgAndDept(out string nameOrg, out string nameDept)
        {
            // The sender is again the service provider's HCP, reached through root, ServRprt and
            // ServProvider.
            SaveTargetStack(restorePoint);
            TargetServRprt();
            TargetServProvider();
            TargetHCP();
            GetOrgAndDept(out nameOrg, out nameDept);
            RestoreTargetStack(restorePoint);
        }

        //Get organization name and department name
        private void GetOrgAndDept(out string nameOrg, out string nameDept)
        {
            nameOrg = null;
            nameDept = null;
            string msgSender;
            bool isInst, isHCProf;
            GetHCP(out msgSender, out isInst, out isHCProf);
            if (isInst)
            {	
                TargetInst();
                string typeId, id, deptType;
                Inst inst=GetInst(out nameOrg, out deptType, out id, out typeId);
                // Only the first department is read. Later departments are never considered, even
                // when the first one has no name.
                if (TargetNextDept())
                {
                    GetDept(out deptType, out nameDept, out id, out typeId);
                    if (!String.IsNullOrEmpty(nameDept))
                    {
                        inst.ResetDeptEnumerator();
                    }
                }
            }
        }

        //Get organization name, department name and the department's HER id
        private void GetOrgAndDeptWithHER(out string nameOrg, out string nameDept, out string idDept)
        {
            // Like GetOrgAndDept, but the department's id is returned only when its type is HER.
            // It is taken from the main id if that is typed HER, or else from the additional ids.
            nameOrg = null;
            nameDept = null;
            idDept = null;
            string msgSender;
            bool isInst, isHCProf;
            GetHCP(out msgSender, out isInst, out isHCProf);
            if (isInst)
            {
                TargetInst();
                string typeId, id, deptType;
                Inst inst = GetInst(out nameOrg, out deptType, out id, out typeId);
                if (TargetNextDept())
                {
                    string deptId;
                    GetDept(out deptType, out nameDept, out deptId, out typeId);
                    // Example: a first department with main id "123" typed HER returns "123" at
                    // once. If the main id has another type, its additional ids are scanned and
                    // the first HER entry is kept.
                    if (typeId == "HER")
                    {
                        idDept = deptId;
                        inst.ResetDeptEnumerator();
                        return;
                    }
                    // The loop runs to the end even after a hit, with the idDept == null test
                    // keeping the first HER id. Running to the end also lets GetNextAdditionalId
                    // reset its enumerator, as it does when MoveNext fails.
                    while (GetNextAdditionalId(out deptId, out typeId))
                    {
                        if (typeId == "HER" && idDept == null)
                        {
                            idDept = deptId;
                        }
                    }
                    // Both exits reset the department walk, so the next reader of this Inst starts
                    // again at its first department.
                    inst.ResetDeptEnumerator();
                }
            }
        }


        /// <summary>
        /// The result is null when the sender's HCP is a professional rather than an institution.
        /// </summary>
        public override void SenderIds(out OrgInst orgInst)
        {
            // The path is root, ServRprt, ServProvider, HCP. GetAllOrgIdsFromHCP then walks the
            // Inst and every department under it.
            SaveTargetStack(restorePoint);
            TargetServRprt();
            TargetServProvider();
            TargetHCP();
            orgInst = GetAllOrgIdsFromHCP();
            RestoreTargetStack(restorePoint);
        }

        public override void SenderPerson(out string name, out string id, out string typeId)
        {
            // Uses the same path to the service provider's HCP. GetPerson then picks a named
            // institution person or the professional.
            SaveTargetStack(restorePoint);
            TargetServRprt();
            TargetServProvider();
            TargetHCP();
            GetPerson(out name, out id, out typeId);
            RestoreTargetStack(restorePoint);
        }

        public override void ReceiverTopOrg(out string name, out string id, out string typeId)
        {
            // The receiver side here always means the Requester's HCP. Copy destinations are not
            // consulted.
            SaveTargetStack(restorePoint);
            TargetServRprt();
            TargetRequester();
            TargetHCP();
            GetTopOrg(out name, out id, out typeId);
            RestoreTargetStack(restorePoint);
        }

        public override void ReceiverOrgAndDeptWithHER(out string nameOrg, out string nameDept, out string idDept)
        {
            // The Requester's HCP is reached first. GetOrgAndDeptWithHER then reads only its first
            // department.
            SaveTargetStack(restorePoint);
            TargetServRprt();
            TargetRequester();
            TargetHCP();
            GetOrgAndDeptWithHER(out nameOrg, out nameDept, out idDept);
            RestoreTargetStack(restorePoint);
        }

		
        /// <summary>
        /// others holds one entry per copy destination, in document order. An entry is null when
        /// that destination's HCP is not an institution.
        /// </summary>
        public override void RecipientIds(out OrgInst orgInst, out List<OrgInst> others)
        {
            SaveTargetStack(restorePoint);
            TargetServRprt();
            TargetRequester();
            TargetHCP();
            // The Requester's identifiers come first and are kept apart from the copy
            // destinations, which are gathered into others below.
            orgInst = GetAllOrgIdsFromHCP();
            others = new List<OrgInst>();
            // TargetServRprt rebuilds the stack from the root. TargetNextCopyDest needs ServRprt
            // as its target, and it takes the copy-destination position from the ServRprt on each
            // call.
            TargetServRprt();
            while (TargetNextCopyDest())
            {
                TargetHCP();
                others.Add(GetAllOrgIdsFromHCP());
                TargetServRprt();
            }

			RestoreTargetStack(restorePoint);
        }

        public override void ReceiverPerson(out string name, out string id, out string typeId)
        {
            // Reads the person on the receiving side from the Requester's HCP, using the same
            // rules as SenderPerson.
            SaveTargetStack(restorePoint);
            TargetServRprt();
            TargetRequester();
            TargetHCP();
            GetPerson(out name, out id, out typeId);
            RestoreTargetStack(restorePoint);
        }

        /// <summary>
        /// Throws when the message has no Patient, and then the stack is not restored. Otherwise it
        /// always returns true. Only the name and birth date are passed out; the remaining patient
        /// fields are discarded.
        /// </summary>
        public override bool Patient(out string name,out DateTime? birthDate)
        {
            SaveTargetStack(restorePoint);
            TargetServRprt();
            if (!TargetPatient())
            {
                throw new MandatoryTagMissingException("Patient");
            }
            string ss, w;
            DateTime? dd;
            string s;
            // The same local s receives idByRequester, offId and typeOffId in turn. Its value is
            // thrown away, as are ss, w and dd.
            GetPatient(out ss, out birthDate, out dd, out name, out w, out s, out s, out s);
            RestoreTargetStack(restorePoint);
            return true;
        }

        #region Private Help methods
        /// <summary>
        /// Clears the whole stack, so every navigation that starts here discards the caller's
        /// current position.
        /// </summary>
        private Epikrise12 PushEpikrise()
        {
            // Clearing first makes the root the only entry, whatever the caller had pushed before.
            TargetStack.Clear();
            if (_epikrise == null)
            {
                throw new MandatoryTagMissingException("Message");
            }
            TargetStack.Push(_epikrise);
            return _epikrise;
        }

        /// <summary>
        /// Throws when ServRprt is absent. On success the stack holds exactly the root and
        /// ServRprt.
        /// </summary>
        private void PushServRprt()
        {
            // The stack is reset through PushEpikrise first, so ServRprt always sits directly
            // above the root.
            Epikrise12 epikrise = PushEpikrise();
            if (epikrise.__ServRprt == null)
            {
                throw new MandatoryTagMissingException("ServRprt");
            }
            TargetStack.Push(epikrise.__ServRprt);
        }

        //Collect the ids of the institution and its departments
        private OrgInst GetAllOrgIdsFromHCP()
        {
            // Returns null for a professional-only HCP, which is why RecipientIds can hold null
            // entries.
            string msgSender;
            bool isInst, isHCProf;
            GetHCP(out msgSender, out isInst, out isHCProf);
            if (!isInst)
            {
                return null;
            }
            TargetInst();
            string name, type, id, typeId;
            // The Inst object is kept for the department reset further down.
            Inst inst = GetInst(out name, out type, out id, out typeId);
            List<Identifier> identifiers = new List<Identifier>();
            // An id is collected only when both the id and its type are present. Example: a main
            // id "123" with no type is skipped, while an additional id "456" typed HER is kept.
            if (id != null && typeId != null)
            {
                identifiers.Add(new Identifier(id, typeId));
            }
            // GetNextAdditionalId reads the additional ids of the Inst on top and resets its
            // enumerator when it ends, so a later reader starts again at the first id.
            while (GetNextAdditionalId(out id, out typeId))
            {
                if (id != null && typeId != null)
                {
                    identifiers.Add(new Identifier(id, typeId));
                }
            }
            // The institution name is stored with its identifier list even when that list is
            // empty.
            OrgIdent instIdent = new OrgIdent(name, identifiers);
            List<OrgIdent> deptIdents = new List<OrgIdent>();
            // The department walk is reset first, so a walk left unfinished by an earlier call
            // does not skip departments here.
            inst.ResetDeptEnumerator();
            while (TargetNextDept())
            {
                // The locals name, type, id and typeId are reused here for the department. The
                // institution's values were already captured in instIdent.
                GetDept(out type, out name, out id, out typeId);
                identifiers = new List<Identifier>();
                if (id != null && typeId != null)
                {
                    identifiers.Add(new Identifier(id, typeId));
                }
                // The current Dept is on top, so these are the department's own additional ids,
                // not the institution's.
                while (GetNextAdditionalId(out id, out typeId))
                {
                    if (id != null && typeId != null)
                    {
                        identifiers.Add(new Identifier(id, typeId));
                    }
                }
                // Each department is added even when it contributes no identifiers, so the list
                // has one entry per department.
                deptIdents.Add(new OrgIdent(name, identifiers));
            }
            return new OrgInst(instIdent, deptIdents);
        }

        //Get the first named person of the institution, or the health care professional
        private void GetPerson(out string name, out string id, out string typeId)
        {
            // All outputs start as null, which is the result when an institution has no persons.
            name = null;
            id = null;
            typeId = null;
            string msgSender;
            bool isInst, isHCProf;
            GetHCP(out msgSender, out isInst, out isHCProf);
            if (isInst)
            {
                TargetInst();
                // Example: persons named "", "A" and "B" give "A". If none has a name, the outputs
                // hold the last person's values, because each read overwrites them.
                while (TargetNextHCPerson())
                {
                    GetHCPerson(out name, out id, out typeId);
                    if (!String.IsNullOrEmpty(name))
                    {
                        return;
                    }
                }
                return;
            }
            // Reached only when the HCP has no Inst. The professional's type and position are read
            // and then dropped.
            TargetHCProf();
            string type, position;
            GetHCProf(out type, out position, out name, out id, out typeId);
        }

        //Copy the current HCP into the AppRec
        private void SetHCP(IAppRecHandler appRec)
        {
            // The address comes first. The receipt's address is added before the institution or
            // professional, and StepOut then returns the stack to the HCP.
            if (TargetAddress())
            {
                string type, streetAdr, postalCode, city, county, country, cityDistr;
                GetAddress(out type, out streetAdr, out postalCode, out city, out county, out country, out cityDistr);
                appRec.AddAddress(type, streetAdr, postalCode, city, county, country);
                // Returns from the Address to the HCP, so that TargetInst finds its parent.
                StepOut();
            }
            // An institution takes precedence. The professional branch below runs only when
            // TargetInst finds no Inst.
            if (TargetInst())
            {
                string name, type, id, typeId;
                GetInst(out name, out type, out id, out typeId);
                appRec.AddInst(name, id, typeId);
                string additionalId, additionalType;
                // These are the institution's additional ids. They are read while the Inst is on
                // top, before any department is targeted.
                while (GetNextAdditionalId(out additionalId, out additionalType))
                {
                    appRec.AddAdditionalId(additionalId, additionalType);
                }
                // Each department is copied with its own additional ids. Because the StepOut below
                // pops the Dept, TargetNextDept always finds the Inst on top.
                while (TargetNextDept())
                {
                    string deptType, deptName, deptId, deptTypeId;
                    GetDept(out deptType, out deptName, out deptId, out deptTypeId);
                    appRec.AddDept(deptType, deptName, deptId, deptTypeId);
                    while (GetNextAdditionalId(out additionalId, out additionalType))
                    {
                        appRec.AddAdditionalId(additionalId, additionalType);
                    }
                    // The receipt's cursor and this handler's stack step out together, so the next
                    // Dept or HCPerson is added at the same level on both sides.
                    appRec.StepOut();
                    StepOut();
                }
                // Persons are walked after the departments, using the same copy-then-step-out
                // pattern on both the receipt and this stack.
                while (TargetNextHCPerson())
                {
                    string personName, personId, personTypeId;
                    GetHCPerson(out personName, out personId, out personTypeId);
                    appRec.AddHCPerson(personName, personId, personTypeId);
                    while (GetNextAdditionalId(out additionalId, out additionalType))
                    {
                        appRec.AddAdditionalId(additionalId, additionalType);
                    }
                    appRec.StepOut();
                    StepOut();
                }
                // The Inst is left pushed; callers restore the stack.
                return;
            }
            // An HCP with neither an Inst nor a professional adds nothing to the receipt beyond
            // its address.
            if (TargetHCProf())
            {
                string type, position, name, id, typeId;
                GetHCProf(out type, out position, out name, out id, out typeId);
                appRec.AddHCProf(type, name, id, typeId);
                string additionalId, additionalType;
                while (GetNextAdditionalId(out additionalId, out additionalType))
                {
                    appRec.AddAdditionalId(additionalId, additionalType);
                }
            }
        }


        #endregion

        
        #endregion

        #region IEpikriseHandler

        #region EpikriseFraLege
        [Obsolete("Use version with status")]
        public override void GetEpikrise(out string type, out string MsgVersion, out string MIGversion, out DateTime genDate, out string msgId)
        {

            // Resets the stack to the root before reading, just like the status overload.
            Epikrise12 epikrise = PushEpikrise();
            type = GetCSValue(epikrise.__Type);
            MsgVersion = epikrise.__MsgVersion;
            MIGversion = epikrise.__MIGversion;
            // The cast throws InvalidOperationException when GenDate is missing or has no value.
            genDate = (DateTime) GetTSValue(epikrise.__GenDate);
            msgId = epikrise.__MsgId;
        }

		/// <summary>
		/// Same as the obsolete overload, but also returns the message status. It clears the stack
		/// to the root.
		/// </summary>
		public void GetEpikrise(out string type, out string MsgVersion, out string MIGversion, out DateTime genDate, out string msgId, out string status)
		{
			// Apart from status, the reads and the GenDate cast here are the same as in the
			// obsolete overload.
			Epikrise12 epikrise = PushEpikrise();
			type = GetCSValue(epikrise.__Type);
			MsgVersion = epikrise.__MsgVersion;
			MIGversion = epikrise.__MIGversion;
			genDate = (DateTime)GetTSValue(epikrise.__GenDate);
			msgId = epikrise.__MsgId;
			status = GetCSValue(epikrise.__Status);
		}

        public override void CreateEpikrise(string status)
        {
            // Every message created this way gets a fresh GUID as its MsgId.
            CreateEpikrise(Guid.NewGuid().ToString(), status);
        }

		/// <summary>
		/// Overwrites the root's header fields. GenDate is set to the local time of the call.
		/// </summary>
		public void CreateEpikrise(string msgId, string status)
		{
			// The stack is cleared to the root, so any earlier navigation is lost after this call.
			Epikrise12 epikrise = PushEpikrise();
			// The message type is always set to the Epikrise code, whatever the handler held
			// before.
			epikrise.__Type = GetCS(MessageCode.KithCode.code_8279_MeldingensFunksjon, MessageType.EPIKRISE.ToString());
			epikrise.__MsgVersion = "v1.2 2012-02-15";
			epikrise.__MIGversion = "v1.2 2012-02-15";
			epikrise.__GenDate = GetTS(DateTime.Now);
			epikrise.__MsgId = msgId;
			// The caller passes the status code value, which is coded against the message-status
			// code list.
			epikrise.__Status = GetCS(MessageCode.KithCode.code_8323_StatusPaaMelding, status);
		}
        #endregion

        #region ServRprt
        public override void GetServRprt(out string servType,
            out DateTime? issueDate,
            out DateTime? apprDate,
            out string status,
            out string priority,
            out string ack,
            out string msgDescr,
            out string servProvId)
        {

            servType = null;
            issueDate = default(DateTime?);
            apprDate = default(DateTime?);
            status = null;
            priority = null;
            ack = null;
            msgDescr = null;
            servProvId = null;

            // With no ServRprt on top, every output stays null and no exception is raised.
            ServRprt servRprt = GetTarget<ServRprt>();
            if (servRprt == null)
            {
    return;
  }

            // Code fields come back as their code values through GetCSValue, and dates come back
            // as nullable values through GetTSValue.
            servType = GetCSValue(servRprt.__ServType);
            issueDate = GetTSValue(servRprt.__IssueDate);
            apprDate = GetTSValue(servRprt.__ApprDate);
            status = GetCSValue(servRprt.__Status);
            priority = GetCSValue(servRprt.__Priority);
            ack = GetCSValue(servRprt.__Ack);
            msgDescr = servRprt.__MsgDescr;
            servProvId = servRprt.__ServProvId;


        }

        /// <summary>
        /// Replaces any existing ServRprt on the root and leaves the stack at root, then ServRprt.
        /// </summary>
        public override void AddServRprtTarget(string servType,
            DateTime? issueDate,
            DateTime? apprDate,
            string status,
            string priority,
            string ack,
            string msgDescr,
            string servProvId)
        {
            // Starting from PushEpikrise means the ServRprt is attached to the root wherever the
            // caller was on the stack.
            Epikrise12 epikrise = PushEpikrise();
            ServRprt servRprt = new ServRprt();

            servRprt.__ServType = GetCS(MessageCode.KithCode.code_7309_tjenestetype, servType);
            servRprt.__IssueDate = GetTS(issueDate);
            servRprt.__ApprDate = GetTS(apprDate);
            servRprt.__Status = GetCS(MessageCode.KithCode.code_7306_StatusForRapportS1, status);
            servRprt.__Priority = GetCS(MessageCode.KithCode.code_7303_Svarrapporteringsprioritet, priority);
            servRprt.__Ack = GetCS(MessageCode.KithCode.code_7304_Meldingsbekreftelse, ack);
            servRprt.__MsgDescr = msgDescr;
            servRprt.__ServProvId = servProvId;

            // Assigning the field replaces any existing ServRprt, together with everything beneath
            // it.
            epikrise.__ServRprt = servRprt;
            // Leaves root then ServRprt on the stack, the same state that TargetServRprt produces.
            PushTarget(servRprt);
        }
        #endregion

        #region Patient
        public override void GetPatient(out string sex, out DateTime? dateOfBirth, out DateTime? dateOfDeath, out string name, out string idByServProvider, out string idByRequester, out string offId, out string typeOffId)
        {
            sex = null;
            dateOfBirth = default(DateTime?);
            dateOfDeath = default(DateTime?);
            name = null;
            idByServProvider = null;
            idByRequester = null;
            offId = null;
            typeOffId = null;

            // With no Patient on top, every output stays null.
            Patient patient = GetTarget<Patient>();
            if (patient == null)
            {
    return;
  }

            // typeOffId is returned as its code value. Fodselsnummer and DateOfBirth both decide
            // on this value.
            sex = GetCSValue(patient.__Sex);
            dateOfBirth = GetTSValue(patient.__DateOfBirth);
            dateOfDeath = GetTSValue(patient.__DateOfDeath);
            name = patient.__Name;
            idByServProvider = patient.__IdByServProvider;
            idByRequester = patient.__IdByRequester;
            offId = patient.__OffId;
            typeOffId = GetCSValue(patient.__TypeOffId);
        }

        /// <summary>
        /// Replaces any Patient already held by the targeted parent.
        /// </summary>
        public override void AddPatientTarget(string sex, DateTime? dateOfBirth, DateTime? dateOfDeath, string name, string idByServProvider, string idByRequester, string offId, string typeOffId)
        {
            // The parent is the current target that implements IPatientParent. In this class's
            // readers, that is ServRprt.
            IPatientParent parent = GetTarget<IPatientParent>();
            Patient patient = new Patient();

            patient.__Sex = GetCS(MessageCode.KithCode.code_3101_Kjonn, sex);
            patient.__DateOfBirth = GetTS(dateOfBirth);
            patient.__DateOfDeath = GetTS(dateOfDeath);
            patient.__Name = name;
            patient.__IdByServProvider = idByServProvider;
            patient.__IdByRequester = idByRequester;
            patient.__OffId = offId;
            // The identifier type is coded, and readers compare its code value. That value decides
            // whether Fodselsnummer accepts the id.
            patient.__TypeOffId = GetCS(MessageCode.KithCode.code_8327_OffisiellPersonidentifikasjon, typeOffId);

            parent.Patient = patient;
            PushTarget(patient);
        }
        #endregion

        #region Address
        public override void GetAddress(out string type, out string streetAdr, out string postalCode, out string city, out string county, out string country, out string cityDistr)
        {

            // No null check is made here, unlike in GetServRprt and GetPatient. The current target
            // must be an Address.
            Address adr = GetTarget<Address>();
            type = GetCSValue(adr.__Type);
            streetAdr = adr.__StreetAdr;
            postalCode = adr.__PostalCode;
            city = adr.__City;
            county = GetCSValue(adr.__County);
            country = GetCSValue(adr.__Country);
            cityDistr = GetCSValue(adr.__CityDistr);

        }

        /// <summary>
        /// cityDistrText is used only together with cityDistr. When cityDistr is null, the text is
        /// dropped.
        /// </summary>
        public override void AddAddressTarget(string type, string streetAdr, string postalCode, string city, string county, string country, string cityDistr, string cityDistrText)
        {
            IAddressParent parent = GetTarget<IAddressParent>();
            Address adr = new Address();
            adr.__Type = GetCS(MessageCode.KithCode.code_3401_Adressetype, type);
            adr.__StreetAdr = streetAdr;
            adr.__PostalCode = postalCode;
            adr.__City = city;
            adr.__County = GetCS(MessageCode.KithCode.code_3402_Kommunenummer, county);
            adr.__Country = GetCS(MessageCode.KithCode.code_9043_Landkoder, country);
            if (cityDistr!=null)
            {
                adr.__CityDistr = new CS();
                adr.__CityDistr.__V = MessageCode.GetFullOID(cityDistr);
                adr.__CityDistr.__DN = cityDistrText;
            }

            // Replaces any address the parent already had, then pushes the new one.
            parent.Address = adr;
            PushTarget(adr);
        }
        #endregion

        #region TeleAddress
        /// <summary>
        /// Returns false when there is no collection, or when the end has been reached. At the end
        /// the enumerator is reset, so the next call starts over from the first address. An entry
        /// that is null still returns true, with a null address.
        /// </summary>
        public override bool GetNextTeleAddress(out string teleAddress)
        {
            teleAddress = null;
            ITeleAddressCollectionParent parent = GetTarget<ITeleAddressCollectionParent>();
            // The position lives in the enumerator object the parent hands out. Successive calls
            // advance only if the parent returns the same instance each time.
            IEnumerator en = parent.TeleAddressEnumerator;
            if (en==null)
            {
                return false;
            }

            if (!en.MoveNext())
            {
                en.Reset();
                return false;
            }

            // The cast assumes every entry is a URL. Any other type throws InvalidCastException.
            URL ta = (URL)en.Current;
            if (ta != null)
            {
                teleAddress = ta.__V;
            }
            return true;
        }

        public override void AddTeleAddress(string teleAddress)
        {
            // Adds without pushing, so several addresses can be appended in a row under the same
            // parent.
            ITeleAddressCollectionParent parent = GetTarget<ITeleAddressCollectionParent>();
            if (parent.TeleAddressCollection == null)
            {
                parent.TeleAddressCollection = new URLCollection();
            }
            parent.TeleAddressCollection.Add(new URL(teleAddress));
        }
        #endregion

        #region PatientPrecaution
        public override bool GetNextPatientPrecaution(out string precaution, out DateTime? startDateTime, out DateTime? endDateTime)
        {
            precaution = null;
            startDateTime = default(DateTime?);
            endDateTime = default(DateTime?);

            Patient patient = GetTarget<Patient>();
            IEnumerator en = patient.PatientPrecautionEnumerator;
            // When GetNext yields null, all three outputs stay null and false is returned.
            PatientPrecaution pp = GetNext<PatientPrecaution>(patient.PatientPrecautionCollection, ref en);
            if (pp != null)
            {
                precaution = pp.__Precaution;
                startDateTime = GetTSValue(pp.__StartDateTime);
                endDateTime = GetTSValue(pp.__EndDateTime);
            }
            return pp != null;


        }
        #endregion

        #region Requester
        public override void GetRequester(out string role, out string comMethod)
        {

            role = null;
            comMethod = null;

            Requester requester = GetTarget<Requester>();
            if (requester == null)
            {
    return;
  }
            role = GetCSValue(requester.__Role);
            comMethod = GetCSValue(requester.__ComMethod);
        }

        /// <summary>
        /// The role is always written as the fixed "REQ" / "Rekvirent" pair; only the communication
        /// method is taken from the caller.
        /// </summary>
        public override void AddRequesterTarget(string comMethod)
        {
            // In this class's readers, the IRequesterParent on top is ServRprt.
            IRequesterParent parent = GetTarget<IRequesterParent>();
            Requester requester = new Requester();
            requester.__Role = new CS();
            requester.__Role.__V = "REQ";
            requester.__Role.__DN = "Rekvirent";
            requester.__ComMethod = GetCS(MessageCode.KithCode.code_8235_Kommunikasjonsmetode, comMethod);

            // Replaces any earlier Requester on this parent and pushes the new one. An HCP added
            // next attaches under it, since TargetHCP reads Requester as its parent.
            parent.Requester = requester;
            PushTarget(requester);
        }
        #endregion

        #region ServProvider
        public override void GetServProvider(out string role, out string comMethod)
        {

            role = null;
            comMethod = null;

            ServProvider servProv = GetTarget<ServProvider>();
            if (servProv == null)
            {
    return;
  }
            role = GetCSValue(servProv.__Role);
            comMethod = GetCSValue(servProv.__ComMethod);

        }

        /// <summary>
        /// The role is always the fixed "SPR" / "Tjenesteyter" pair.
        /// </summary>
        public override void AddServProviderTarget(string comMethod)
        {
            // In this class's readers, the IServProviderParent on top is ServRprt.
            IServProviderParent parent = GetTarget<IServProviderParent>();
            ServProvider servProv = new ServProvider();
            servProv.__Role = new CS();
            servProv.__Role.__V = "SPR";
            servProv.__Role.__DN = "Tjenesteyter";
            servProv.__ComMethod = GetCS(MessageCode.KithCode.code_8235_Kommunikasjonsmetode, comMethod);

            // Replaces any earlier ServProvider and pushes the new one. The sender readers later
            // take the HCP from here.
            parent.ServProvider = servProv;
            PushTarget(servProv);
        }
        #endregion

        #region RelServProvider
        public override void GetRelServProvider(out string relation, out string role)
        {

            relation = null;
            role = null;
            RelServProvider relServ = GetTarget<RelServProvider>();
            if (relServ == null)
            {
    return;
  }

            relation = GetCSValue(relServ.__Relation);
            role = GetCSValue(relServ.__Role);

        }

        public override void AddRelServProviderTarget(string relation, string role)
        {
            // RelServProviders form a list under the parent, unlike the single Requester and
            // ServProvider.
            IRelServProviderCollectionParent parent = GetTarget<IRelServProviderCollectionParent>();
            RelServProvider relServ = new RelServProvider();
            relServ.__Relation = GetCS(MessageCode.KithCode.code_8254_TypeRelasjon, relation);
            relServ.__Role = GetCS(MessageCode.KithCode.code_7301_Rolle_til_helsetjenesteenhet, role);

            if (parent.RelServProviderCollection == null)
            {
                parent.RelServProviderCollection = new RelServProviderCollection();
            }
            // The value returned by Add is pushed, so the new entry becomes the target.
            PushTarget(parent.RelServProviderCollection.Add(relServ));
        }
        #endregion

        #region HCP
        /// <summary>
        /// Party ids by requester and by service provider do not exist in this version, so they are
        /// always null.
        /// </summary>
        [Obsolete]
        public override void GetHCP(out string medSpeciality, out string partyIdByRequester, out string partyIdByServProv, out bool isInst, out bool isHCProf)
        {
            GetHCP(out medSpeciality, out isInst, out isHCProf);
            partyIdByRequester = null;
            partyIdByServProv = null;
        }

		/// <summary>
		/// Reports whether the HCP holds an institution and whether it holds a professional. Both
		/// flags can be false.
		/// </summary>
		public void GetHCP(out string medSpeciality, out bool isInst, out bool isHCProf)
		{
			// No null check is made here. An HCP must be the current target.
			HCP hcp = GetTarget<HCP>();

			medSpeciality = GetCVValue(hcp.__MedSpecialty);
			// Both flags are plain presence tests. Example: an HCP holding only an Inst gives
			// isInst true and isHCProf false. SetHCP, GetPerson and the org readers all branch on
			// this.
			isInst = hcp.__Inst != null;
			isHCProf = hcp.__HCProf != null;
		}

        /// <summary>
        /// The party id arguments are ignored.
        /// </summary>
        [Obsolete]
        public override void AddHCPTarget(string medSpeciality, string partyIdByRequester, string partyIdByServProv)
        {
            AddHCPTarget(medSpeciality);
        }



		public void AddHCPTarget(string medSpeciality)
		{
			IHCPParent parent = GetTarget<IHCPParent>();
			// Either of two code lists is accepted for the speciality.
			HCP hcp = new HCP() { __MedSpecialty = GetCV(medSpeciality, MessageCode.KithCode.code_8451_Fagomraade, MessageCode.KithCode.code_7426_HelsepersonellregisteretsKlassifikasjonAvSpesialiteter) };

			// Replaces any earlier HCP on the parent and pushes the new one, so AddInstTarget or
			// AddHCProfTarget attach below it.
			parent.Hcp = hcp;
			PushTarget(hcp);
		}
		#endregion



        #region Inst
        public Inst GetInst(out string name, out string type, out string id, out string typeId)
        {
            // Returns the Inst object as well as its fields, so callers can reset its department
            // walk afterwards.
            Inst inst = GetTarget<Inst>();
            name = inst.__Name;
            type = GetCSValue(inst.__Type);
            id = inst.__Id;
            typeId = GetCSValue(inst.__TypeId);
            return inst;
        }

        public override void AddInstTarget(string name, string type, string id, string typeId)
        {
            // An id without a type is rejected. A type without an id is allowed.
            if (id != null && String.IsNullOrEmpty(typeId))
            {
                // Example: id "123" with typeId "" throws, while a null id with any typeId is
                // accepted.
                throw new MandatoryTagMissingException("Optional element id used, so typeid is necessary, but missing. (AddInst)");
            }
            IInstParent parent = GetTarget<IInstParent>();
            Inst inst = new Inst();
            inst.__Name = name;


            inst.__Id = id;
            inst.__TypeId = GetCS(MessageCode.KithCode.code_9051_IdTyperForOrganisatoriskeEnheter, typeId);

            // Replaces any Inst already on the parent and pushes the new one. Departments, persons
            // and additional ids then attach to it.
            parent.Inst = inst;
            PushTarget(inst);
        }
        #endregion

        #region HCProfession
        public override void GetHCProf(out string type, out string position, out string name, out string id, out string typeId)
        {
            // Reads the current target as an HCProf. Position is a coded value read through
            // GetCVValue.
            HCProf hcProf = GetTarget<HCProf>();
            type = GetCSValue(hcProf.__Type);
            position = GetCVValue(hcProf.__Position);
            name = hcProf.__Name;
            id = hcProf.__Id;
            typeId = GetCSValue(hcProf.__TypeId);
        }

        public override void AddHCProfTarget(string type, string position, string name, string id, string typeId)
        {
            IHCProfParent parent = GetTarget<IHCProfParent>();
            HCProf hcp = new HCProf();
            hcp.__Type = GetCS(MessageCode.KithCode.code_9060_KategoriHelsepersonell, type);

            hcp.__Name = name;
            hcp.__Id = id;
            hcp.__TypeId = GetCS(MessageCode.KithCode.code_8116_IdTypeForPersoner, typeId);

            // Replaces any earlier HCProf on the parent and pushes the new one, so additional ids
            // can follow.
            parent.HCProf = hcp;
            PushTarget(hcp);
        }

        #endregion

        #region Dept
        public override void GetDept(out string type, out string name, out string id, out string typeId)
        {
            Dept dept = GetTarget<Dept>();
            type = GetCSValue(dept.__Type);
            name = dept.__Name;
            id = dept.__Id;
            typeId = GetCSValue(dept.__TypeId);
        }

        public override void AddDeptTarget(string type, string name, string id, string typeId)
        {
            // Departments are appended to a list under the parent, and the list is created on
            // first use.
            IDeptCollectionParent parent = GetTarget<IDeptCollectionParent>();
            Dept dept = new Dept();

            dept.__Name = name;
            dept.__Id = id;
            dept.__TypeId = GetCS(MessageCode.KithCode.code_9051_IdTyperForOrganisatoriskeEnheter, typeId);

            if (parent.DeptCollection == null)
            {
                parent.DeptCollection = new DeptCollection();
            }
            // Pushes the new department so its additional ids attach to it. Call StepOut before
            // adding the next department.
            PushTarget(parent.DeptCollection.Add(dept));
        }
        #endregion

        #region HCPerson
        public override void GetHCPerson(out string name, out string id, out string typeId)
        {
            HCPerson hcPerson = GetTarget<HCPerson>();
            name = hcPerson.__Name;
            id = hcPerson.__Id;
            typeId = GetCSValue(hcPerson.__TypeId);
        }

        public override void AddHCPersonTarget(string name, string id, string typeId)
        {
            // Uses the same list pattern as departments: the list is created on first use and the
            // new entry is pushed.
            IHCPersonCollectionParent parent = GetTarget<IHCPersonCollectionParent>();
            HCPerson hcPerson = new HCPerson();
            hcPerson.__Name = name;
            hcPerson.__Id = id;
            hcPerson.__TypeId = GetCS(MessageCode.KithCode.code_8116_IdTypeForPersoner, typeId);

            if (parent.HCPersonCollection == null)
            {
                parent.HCPersonCollection = new HCPersonCollection();
            }
            PushTarget(parent.HCPersonCollection.Add(hcPerson));
        }
        #endregion

        #region AdditionalId
        /// <summary>
        /// Same end-of-collection rule as GetNextTeleAddress: false and a reset at the end, and
        /// true with null values for a null entry.
        /// </summary>
        public override bool GetNextAdditionalId(out string id, out string type)
        {
            id = null;
            type = null;
            IAdditionalIdCollectionParent parent = GetTarget<IAdditionalIdCollectionParent>();
            // As with tele addresses, progress is kept in the enumerator object that the parent
            // returns.
            IEnumerator en = parent.AdditionalIdEnumerator;
            if (en == null)
            {
    return false;
  }

            if (!en.MoveNext())
            {
                // Resetting at the end lets loops such as those in SetHCP and GetAllOrgIdsFromHCP
                // read the same ids again on a later call.
                en.Reset();
                return false;
            }

            AdditionalId ai = (AdditionalId)en.Current;
            if (ai != null)
            {
                id = ai.__Id;
                type = GetCSValue(ai.__Type);
            }
            return true;
        }

        public override void AddAdditionalId(string id, string type)
        {
            // Added without pushing. The owner stays on top, so several ids can be added in a row.
            IAdditionalIdCollectionParent parent = GetTarget<IAdditionalIdCollectionParent>();
            AdditionalId ai = new AdditionalId();
            ai.__Id = id;
            // The type may come from either the person or the organisation id code list, so one
            // method serves both kinds of owner.
            ai.__Type = GetCS(type,MessageCode.KithCode.code_8116_IdTypeForPersoner, MessageCode.KithCode.code_9051_IdTyperForOrganisatoriskeEnheter);

            if (parent.AdditionalIdCollection == null)
            {
                parent.AdditionalIdCollection = new AdditionalIdCollection();
            }
            parent.AdditionalIdCollection.Add(ai);
        }
        #endregion

        #region PatientRelParty
        public override void GetPatientRelParty(out string relation, out string name, out string relPartyOffId)
        {
            PatientRelParty prp = GetTarget<PatientRelParty>();
            relation = GetCSValue(prp.__Relation);
            name = prp.__Name;
            relPartyOffId = prp.__RelPartyOffId;
        }

        public override void AddPatientRelPartyTarget(string relation, string name, string relPartyOffId)
        {
            // Related parties are a list under the parent, created on first use. The new entry is
            // pushed.
            IPatientRelPartyCollectionParent parent = GetTarget<IPatientRelPartyCollectionParent>();
            PatientRelParty prp = new PatientRelParty();
            prp.__Relation = GetCS(MessageCode.KithCode.code_7317_Pasientrelasjon, relation);
            prp.__Name = name;
            prp.__RelPartyOffId = relPartyOffId;

            if (parent.PatientRelPartyCollection == null)
            {
                parent.PatientRelPartyCollection = new PatientRelPartyCollection();
            }
            PushTarget(parent.PatientRelPartyCollection.Add(prp));
        }
        #endregion

        #region PatRelHCP

        [Obsolete]
        public override void GetPatRelHCP(out string relation, out DateTime? startDateTime, out DateTime? endDateTime, out string role)
        {
            // Role does not exist in this version and is always null.
            GetPatRelHCP(out relation, out startDateTime, out endDateTime);
            role = null;
        }

		public void GetPatRelHCP(out string relation, out DateTime? startDateTime, out DateTime? endDateTime)
		{
			PatRelHCP prp = GetTarget<PatRelHCP>();
			relation = GetCSValue(prp.__Relation);
			startDateTime = GetTSValue(prp.__StartDateTime);
			endDateTime = GetTSValue(prp.__EndDateTime);
		}

        public override void AddPatRelHCPTarget(string relation, DateTime? startDateTime, DateTime? endDateTime)
        {
            // Uses the same list pattern: the collection is created on first use and the new entry
            // is pushed.
            IPatRelHCPCollectionParent parent = GetTarget<IPatRelHCPCollectionParent>();
            PatRelHCP prp = new PatRelHCP();
            prp.__Relation = GetCS(MessageCode.KithCode.code_7319_Pasientrelasjon, relation);
            prp.__StartDateTime = GetTS(startDateTime);
            prp.__EndDateTime = GetTS(endDateTime);

            if (parent.PatRelHCPCollection == null)
            {
                parent.PatRelHCPCollection = new PatRelHCPCollection();
            }
            PushTarget(parent.PatRelHCPCollection.Add(prp));
        }
        #endregion

        #region ServReq

        public override void GetServReq(out string servType, out DateTime? issueDate, out DateTime? receiptDate, out string reqComment, out string msgDescr, out string id)
        {
            // No null check is made here. A ServReq must be the current target.
            ServReq servReq = GetTarget<ServReq>();
            servType = GetCSValue(servReq.__ServType);
            issueDate = GetTSValue(servReq.__IssueDate);
            receiptDate = GetTSValue(servReq.__ReceiptDate);
            reqComment = servReq.__ReqComment;
            // msgDescr is a coded value here, unlike ServRprt's plain-text MsgDescr.
            msgDescr = GetCSValue(servReq.__MsgDescr);
            id = servReq.__Id;
        }

        public override void AddServReqTarget(string servType, DateTime? issueDate, DateTime? receiptDate, string reqComment, string msgDescr, string id)
        {
            // Requests are a list under the parent, created on first use. The new ServReq is
            // pushed for reasons and diagnoses.
            IServReqCollectionParent parent = GetTarget<IServReqCollectionParent>();
            ServReq servReq = new ServReq();
            servReq.__ServType = GetCS(MessageCode.KithCode.code_7309_tjenestetype, servType);
            servReq.__IssueDate = GetTS(issueDate);
            servReq.__ReceiptDate = GetTS(receiptDate);
            servReq.__ReqComment = reqComment;
            servReq.__MsgDescr = GetCS(MessageCode.KithCode.code_8455_Henvisningstype, msgDescr);
            servReq.__Id = id;

            if (parent.ServReqCollection == null)
            {
                parent.ServReqCollection = new ServReqCollection();
            }
            PushTarget(parent.ServReqCollection.Add(servReq));
        }
        #endregion

        #region Event

        /// <summary>
        /// The two flags only say whether a PlannedEvent or ReportedEvent is present.
        /// TargetPlannedEvent and GetReportedEvent read them.
        /// </summary>
        public override void GetEvent(out string servType, out string recipient, out string priority, out string admOutcome, out string expDuration, out string id, out bool hasPlannedEvent, out bool hasReportedEvent)
        {
            // No null check is made here. An Event must be on top.
            Event _event = GetTarget<Event>();
            servType = GetCSValue(_event.__ServType);
            recipient = GetCSValue(_event.__Recipient);
            priority = GetCSValue(_event.__Priority);
            admOutcome = GetCSValue(_event.__AdmOutcome);
            // Only the single-argument GetPQValue is used here, so the duration's unit code is not
            // returned.
            expDuration = GetPQValue(_event.__ExpDuration);
            id = _event.__Id;
            hasReportedEvent = _event.__ReportedEvent != null;
            hasPlannedEvent = _event.__PlannedEvent != null;
        }

        public override void AddEventTarget(string servType, string recipient, string priority, string admOutcome, string expDuration, string expDurationKode, string id)
        {
            IEventCollectionParent parent = GetTarget<IEventCollectionParent>();
            Event _event = new Event();
            _event.__ServType = GetCS(MessageCode.KithCode.code_7309_tjenestetype, servType);
            _event.__Recipient = GetCS(MessageCode.KithCode.code_8250_MottagerAvYttTjeneste, recipient);
            _event.__Priority = GetCS(MessageCode.KithCode.code_7302_InternHastegrad, priority);
            _event.__AdmOutcome = GetCS(MessageCode.KithCode.code_7300_UtskrevetTil, admOutcome);
            // The duration's unit comes from expDurationKode, checked against the time-unit code
            // list.
            _event.__ExpDuration = GetPQ(expDuration, MessageCode.KithCode.code_9081_Tidsenhet, expDurationKode);
            _event.__Id = id;

            if (parent.EventCollection == null)
            {
                parent.EventCollection = new EventCollection();
            }
            // Pushes the new Event. Planned events, services, locations and information items are
            // then added under it.
            PushTarget(parent.EventCollection.Add(_event));
        }

        #endregion

        #region Planned

        public override void TargetPlannedEvent()
        {
            // No check is made that a PlannedEvent exists, and nothing is returned. Check
            // hasPlannedEvent from GetEvent first.
            Event _event = GetTarget<Event>();
            PushTarget(_event.__PlannedEvent);
        }

        public override void GetPlannedEvent(out string planningStage, out string statusOfPlan, out string planComment, out DateTime? planningDate, out DateTime? scheduledDate, out string adviceSendTo, out string expectedDelay, out string commentExpDuration, out string preparation, out string advice)
        {
            PlannedEvent pe = GetTarget<PlannedEvent>();
            advice = pe.__Advice;
            preparation = pe.__Preparation;
            commentExpDuration = pe.__CommentExpDuration;
            expectedDelay = GetPQValue(pe.__ExpectedDelay);
            adviceSendTo = GetCSValue(pe.__AdviceSentTo);
            scheduledDate = GetTSValue(pe.__ScheduledDate);
            planningDate = GetTSValue(pe.__PlanningDate);
            planComment = pe.__PlanComment;
            statusOfPlan = GetCSValue(pe.__StatusOfPlan);
            planningStage = GetCSValue(pe.__PlanningStage);
        }

        public override void AddPlannedEventTarget(string planningStage, string statusOfPlan, string planComment, DateTime? planningDate, DateTime? scheduledDate, string adviceSentTo, string expectedDelay, string expectedDelayKode, string commentExpDuration, string preparation, string advice)
        {
            // Replaces any earlier PlannedEvent on the Event.
            Event _event = GetTarget<Event>();
            PlannedEvent pe = new PlannedEvent();
            pe.__PlanningStage = GetCS(MessageCode.KithCode.code_8230_StatusTilAktivitetEllerTjeneste, planningStage);
            pe.__StatusOfPlan = GetCS(MessageCode.KithCode.code_8230_StatusTilAktivitetEllerTjeneste, statusOfPlan);
            pe.__PlanComment = planComment;
            pe.__PlanningDate = GetTS(planningDate);
            pe.__ScheduledDate = GetTS(scheduledDate);
            pe.__AdviceSentTo = GetCS(MessageCode.KithCode.code_8252_RaadGittTil, adviceSentTo);
            // The delay's unit is coded against the measurement-unit list, unlike the Event's
            // duration, which uses the time-unit list.
            pe.__ExpectedDelay = GetPQ(expectedDelay, MessageCode.KithCode.code_9085_Maaleenhet, expectedDelayKode);
            pe.__CommentExpDuration = commentExpDuration;
            pe.__Preparation = preparation;
            pe.__Advice = advice;

            _event.__PlannedEvent = pe;
            // Pushes the PlannedEvent, which AddTransportArr and GetTransportArr expect to find on
            // top.
            PushTarget(pe);
        }
        #endregion

        #region TransportArr
        /// <summary>
        /// With no TransportArr, all outputs are null.
        /// </summary>
        public override void GetTransportArr(out string responsibility, out string status, out string transportRequirement, out string escortRequired, out string comment)
        {
            PlannedEvent pe = GetTarget<PlannedEvent>();
            TransportArr ta = pe.__TransportArr;

            if (ta == null)
            {
                comment = null;
                escortRequired = null;
                transportRequirement = null;
                status = null;
                responsibility = null;
                return;
            }

            responsibility = GetCSValue(ta.__Responsibility);
            status = GetCSValue(ta.__Status);
            transportRequirement = GetCVValue(ta.__TransportRequirement);
            escortRequired = GetCSValue(ta.__EscortRequired);
            comment = ta.__Comment;
        }

        public override void AddTransportArr(string responsibility, string status, string transportRequirement, string escortRequired, string comment)
        {
            // Added without pushing. It replaces any earlier transport arrangement on the
            // PlannedEvent.
            PlannedEvent pe = GetTarget<PlannedEvent>();
            TransportArr ta = new TransportArr();
            ta.__Responsibility = GetCS(MessageCode.KithCode.code_8249_Transportansvarlig, responsibility);
            ta.__Status = GetCS(MessageCode.KithCode.code_8230_StatusTilAktivitetEllerTjeneste, status);
            ta.__EscortRequired = GetCS(MessageCode.KithCode.code_8247_BehovForledsagelse, escortRequired);
            ta.__Comment = comment;
            pe.__TransportArr = ta;
        }
        #endregion

        #region ReportedEvent
        /// <summary>
        /// With no ReportedEvent, both dates are null.
        /// </summary>
        public override void GetReportedEvent(out DateTime? startDateTime, out DateTime? endDateTime)
        {
            startDateTime = default(DateTime?);
            endDateTime = default(DateTime?);

            IReportedEventParent parent = GetTarget<IReportedEventParent>();
            ReportedEvent re = parent.ReportedEvent;
            if (re == null)
            {
    return;
  }
            startDateTime = GetTSValue(re.__StartDateTime);
            endDateTime = GetTSValue(re.__EndDateTime);
        }

        public override void AddReportedEvent(DateTime? startDateTime, DateTime? endDateTime)
        {
            // Added without pushing. It replaces any earlier ReportedEvent on the parent.
            IReportedEventParent parent = GetTarget<IReportedEventParent>();
            ReportedEvent re = new ReportedEvent();
            re.__StartDateTime = GetTS(startDateTime);
            re.__EndDateTime = GetTS(endDateTime);
            parent.ReportedEvent = re;
        }
        #endregion

        #region Service

        public override void AddService(string servId, string medSpeciality, string admCat)
        {
            // Added without pushing. It replaces any earlier Service on the Event.
            Event _event = GetTarget<Event>();
            Service service = new Service();
            service.__MedSpecialty = GetCV(medSpeciality, MessageCode.KithCode.code_8655_Helsehjelpsomraade, MessageCode.KithCode.code_7426_HelsepersonellregisteretsKlassifikasjonAvSpesialiteter);
            service.__AdmCat = GetCS(MessageCode.KithCode.code_8240_Kontakttype, admCat);

            _event.__Service = service;
        }

        public override void GetService(out string servId, out string medSpeciality, out string admCat)
        {

            Event _event = GetTarget<Event>();
            // There is no null check on the Service. An Event without one makes the reads below
            // throw NullReferenceException.
            Service service = _event.__Service;

            admCat = GetCSValue(service.__AdmCat);
            medSpeciality = GetCVValue(service.__MedSpecialty);
            servId = GetCVValue(service.__ServId);
        }
        #endregion

        #region AssRequest
        public override void AddAssRequest(DateTime? issueDate, string msgType, string id)
        {
            // Requests are appended without pushing, and the Event stays on top.
            Event _event = GetTarget<Event>();
            AssRequest aReq = new AssRequest();
            aReq.__IssueDate = GetTS(issueDate);
            aReq.__MsgType = GetCS(MessageCode.KithCode.code_7315_MeldingstypeS1, msgType);
            aReq.__Id = id;

            CollectionHelper.InitCollection(ref _event.__AssRequestCollection);
            _event.__AssRequestCollection.Add(aReq);
        }

        public override bool GetNextAssRequest(out DateTime? issueDate, out string msgType, out string id)
        {
            Event _event = GetTarget<Event>();

            // The enumerator comes from the Event, so repeated calls step through the requests
            // only while the Event hands back the same instance.
            IEnumerator assReqEnum = _event.AssRequestEnum;
            AssRequest aReq = GetNext<AssRequest>(_event.__AssRequestCollection, ref assReqEnum);
            id = null;
            msgType = null;
            issueDate = default(DateTime?);

            if (aReq != null)
            {
                id = aReq.__Id;
                msgType = GetCSValue(aReq.__MsgType);
                issueDate = GetTSValue(aReq.__IssueDate);
            }
            return aReq != null;

        }
        #endregion

        #region EventLocation
        public override bool TargetNextEventLocation()
        {
            // Unlike TargetNextDept, this does not pop an EventLocation left on top before reading
            // the Event.
            Event _event = GetTarget<Event>();
            IEnumerator en = _event.EventLocationEnum;
            return TargetNext(_event.__EventLocationCollection, ref en);

        }
        public override void GetEventLocation(out string role, out DateTime? startDateTime, out DateTime? endDateTime)
        {
            EventLocation el = GetTarget<EventLocation>();

            endDateTime = GetTSValue(el.__EndDateTime);
            startDateTime = GetTSValue(el.__StartDateTime);
            role = GetCSValue(el.__Role);
        }

        public override void AddEventLocationTarget(string role, DateTime? startDateTime, DateTime? endDateTime)
        {
            // The collection is made ready before the new location is built and appended.
            Event _event = GetTarget<Event>();
            CollectionHelper.InitCollection(ref _event.__EventLocationCollection);
            EventLocation el = new EventLocation();
            el.__Role = GetCS(MessageCode.KithCode.code_8251_RolleTilLokalitet, role);
            el.__StartDateTime = GetTS(startDateTime);
            el.__EndDateTime = GetTS(endDateTime);
            _event.__EventLocationCollection.Add(el);
            // Pushes the EventLocation, which TargetLocation and AddLocationTarget expect to find
            // on top.
            PushTarget(el);

        }
        #endregion

        #region Location
        public override void TargetLocation()
        {
            // The Location is not checked for presence, and no result is returned.
            EventLocation el = GetTarget<EventLocation>();
            PushTarget(el.__Location);
        }
        public override void GetLocation(out string type, out string description)
        {
            Location loc = GetTarget<Location>();
            description = loc.__Description;
            type = GetCSValue(loc.__Type);
        }


        public override void AddLocationTarget(string type, string description)
        {
            // Replaces any earlier Location on the EventLocation and pushes the new one for
            // sublocations.
            EventLocation el = GetTarget<EventLocation>();
            Location loc = new Location();
            loc.__Type = GetCS(MessageCode.KithCode.code_8237_Location, type);
            loc.__Description = description;
            el.__Location = loc;
            PushTarget(loc);
        }
        #endregion

        #region SubLocation
        public override bool GetNextSubLocation(out string type, out string place)
        {
            Location loc = GetTarget<Location>();

            IEnumerator en = loc.SubLocationEnum;
            SubLocation sl = GetNext<SubLocation>(loc.__SubLocationCollection, ref en);
            place = null;
            type = null;
            if (sl != null)
            {
                place = sl.__Place;
                type = GetCSValue(sl.__Type);
            }
            return sl != null;
        }
        public override void AddSubLocation(string type, string place)
        {
            // Sublocations are appended without pushing, so the Location stays on top.
            Location loc = GetTarget<Location>();
            SubLocation sl = new SubLocation();
            sl.__Type = GetCS(MessageCode.KithCode.code_8242_SubLocation, type);
            sl.__Place = place;
            CollectionHelper.InitCollection(ref loc.__SubLocationCollection);
            loc.__SubLocationCollection.Add(sl);
        }
        #endregion

        #region InfItem
        public override bool TargetNextInfItem()
        {
            Event _event = GetTarget<Event>();
            IEnumerator en = _event.InfItemEnum;
            return TargetNext(_event.__InfItemCollection, ref en);

        }
        public override void GetInfItem(out string type, out DateTime? startDateTime, out DateTime? endDateTime, out DateTime? orgDate, out bool hasResultItem, out bool hasMedication, out bool hasObservation)
        {
            // The three flags tell which of result, medication and observation are present, so
            // callers know which Target or Get call applies.
            InfItem ii = GetTarget<InfItem>();
            orgDate = GetTSValue(ii.__OrgDate);
            endDateTime = GetTSValue(ii.__EndDateTime);
            startDateTime = GetTSValue(ii.__StartDateTime);
            type = GetCSValue(ii.__Type);
            hasResultItem = ii.__ResultItem != null;
            hasMedication = ii.__Medication != null;
            hasObservation = ii.__Observation != null;

        }

        public override void AddInfItemTarget(string type, DateTime? startDateTime, DateTime? endDateTime, DateTime? orgDate)
        {
            // New items are appended to the Event's list and pushed.
            Event _event = GetTarget<Event>();
            InfItem ii = new InfItem();
            ii.__Type = GetCS(MessageCode.KithCode.code_8233_KliniskOpplysning, type);
            ii.__StartDateTime = GetTS(startDateTime);
            ii.__EndDateTime = GetTS(endDateTime);
            ii.__OrgDate = GetTS(orgDate);
            CollectionHelper.InitCollection(ref _event.__InfItemCollection);
            _event.__InfItemCollection.Add(ii);
            PushTarget(ii);
        }
        #endregion

        #region ResultItem
        public override void TargetResultItem()
        {
            // Returns nothing. Use hasResultItem from GetInfItem to learn whether a ResultItem
            // exists.
            InfItem ii = GetTarget<InfItem>();
            PushTarget(ii.__ResultItem);
        }
        public override void GetResultItem(out string servType, out DateTime? invDate, out string comment, out string devResultInd, out bool hasTextResult, out bool hasInterval, out bool hasNumRestult, out bool hasDateResult)
        {
            // The four flags report which result forms are present under this item.
            ResultItem ri = GetTarget<ResultItem>();
            devResultInd = GetCSValue(ri.__DevResultInd);
            comment = ri.__Comment;
            invDate = GetTSValue(ri.__InvDate);
            servType = GetCSValue(ri.__ServType);
            hasTextResult = ri.__TextResult != null;
            hasInterval = ri.__Interval != null;
            hasNumRestult = ri.__NumResult != null;
            hasDateResult = ri.__DateResult != null;
        }
        public override void AddResultItemTarget(string servType, DateTime? invDate, string comment, string devResultInd)
        {
            // Replaces any earlier ResultItem on the InfItem and pushes the new one.
            InfItem ii = GetTarget<InfItem>();
            ResultItem ri = new ResultItem();
            ri.__ServType = GetCS(MessageCode.KithCode.code_7309_tjenestetype, servType);
            ri.__InvDate = GetTS(invDate);
            ri.__Comment = comment;
            ii.__ResultItem = ri;
            PushTarget(ri);
        }
        #endregion

        #region TextResult
        public override void TargetTextResult()
        {
            // Returns nothing. Check hasTextResult from GetResultItem first.
            ResultItem ri = GetTarget<ResultItem>();
            PushTarget(ri.__TextResult);
        }
        public override void AddTextResultTarget()
        {
            // An empty TextResult is pushed so that AddResultTarget can attach its single Result.
            ResultItem ri = GetTarget<ResultItem>();
            TextResult tr = new TextResult();
            ri.__TextResult = tr;
            PushTarget(tr);
        }
        public override bool TargetResult()
        {
            // Unlike TargetTextResult, this returns PushTarget's result, so the caller learns
            // whether a Result was pushed.
            TextResult tr = GetTarget<TextResult>();

            return PushTarget(tr.__Result);
        }


        public override void GetResult(out string heading, out string textResultValue)
        {
            Result result = GetTarget<Result>();
            heading = GetCSValue(result.__Heading);
            // The stored value is turned into text with ToString, and a missing value gives null.
            textResultValue = result.__TextResultValue != null ? result.__TextResultValue.ToString() : null;
        }
        public override void AddResultTarget(string heading, string textResultValue)
        {
            TextResult tr = GetTarget<TextResult>();
            Result result = new Result();
            result.__Heading = GetCS(MessageCode.KithCode.code_8311_TypeTekstsvarS1, heading);
            result.__TextResultValue = textResultValue;
            // A TextResult holds one Result, so adding again replaces it.
            tr.__Result = result;
            PushTarget(result);
        }
        #endregion

        #region Interval
        public override void GetInterval(out string low, out string lowKode, out string high, out string highKode)
        {
            Interval it = GetTarget<Interval>();
            // Each bound returns its value, and its unit code through the out parameter.
            low = GetPQValue(it.__Low, out lowKode);
            high = GetPQValue(it.__High, out highKode);
        }
        public override void AddInterval(string low, string lowKode, string high, string highKode)
        {
            ResultItem ri = GetTarget<ResultItem>();
            Interval it = new Interval();
            // Both bounds are coded against the measurement-unit list.
            it.__Low = GetPQ(low, MessageCode.KithCode.code_9085_Maaleenhet,lowKode);
            it.__High = GetPQ(high, MessageCode.KithCode.code_9085_Maaleenhet, highKode);
            // Added without pushing. It replaces any earlier interval on the ResultItem.
            ri.__Interval = it;

        }
        #endregion

        #region NumResult
        public override void GetNumResult(out string arithmeticComp, out string numResultValue, out string numResultValueKode)
        {
            NumResult nr = GetTarget<NumResult>();
            numResultValue = GetPQValue(nr.__NumResultValue, out numResultValueKode);
            arithmeticComp = GetCSValue(nr.__ArithmeticComp);
        }
        public override void AddNumResult(string arithmeticComp, string numResultValue, string numResultValueKode)
        {
            ResultItem ri = GetTarget<ResultItem>();
            NumResult nr = new NumResult();
            nr.__ArithmeticComp = GetCS(MessageCode.KithCode.code_1203_ForholdsOperatorer, arithmeticComp);
            nr.__NumResultValue = GetPQ(numResultValue, MessageCode.KithCode.code_9085_Maaleenhet, numResultValueKode);
            // Added without pushing. It replaces any earlier numeric result on the ResultItem.
            ri.__NumResult = nr;
        }
        #endregion

        #region DateResult
        public override void GetDateResult(out DateTime? dateResultValue)
        {
            DateResult dr = GetTarget<DateResult>();
            dateResultValue = GetTSValue(dr.__DateResultValue);
        }
        public override void AddDateResult(DateTime? dateResultValue)
        {
            ResultItem ri = GetTarget<ResultItem>();
            DateResult dr = new DateResult();
            dr.__DateResultValue = GetTS(dateResultValue);
            // Added without pushing. It replaces any earlier date result on the ResultItem.
            ri.__DateResult = dr;
        }
        #endregion

        #region ClinInv
        public override void TargetClinInv()
        {
            ResultItem ri = GetTarget<ResultItem>();
            // Returns nothing, so whether a ClinInv was pushed is not reported.
            PushTarget(ri.__ClinInv);
        }
        public override void GetClinInv(out string id, out string idKodeverk)
        {
            ClinInv ii = GetTarget<ClinInv>();
            id = GetCVValue(ii.__Id);
            // The value and the code list both come from the same CV.
            idKodeverk = GetCVKodeverk(ii.__Id);
        }

        public override void AddClinInvTarget(string id, string idKodeverk)
        {
            ResultItem ri = GetTarget<ResultItem>();
            ClinInv ii = new ClinInv();
            CV cv = new CV();
            cv.__V = id;
            // The CV is built directly. Its code list is turned into a full identifier by
            // GetFullOID rather than looked up through GetCV.
            cv.__S = MessageCode.GetFullOID(idKodeverk);
            ii.__Id = cv;

            ri.__ClinInv = ii;
            PushTarget(ii);
        }


        public override bool GetNextSpec(out string spec, out string specKodeverk)
        {
            ClinInv ii = GetTarget<ClinInv>();
            IEnumerator specEnum = ii.SpecEnum;
            // Walks the ClinInv's spec list through its own enumerator. A null entry ends the walk
            // with false.
            CV cv = GetNext<CV>(ii.__SpecCollection, ref specEnum);
            spec = null;
            specKodeverk = null;
            if (cv != null)
            {
                spec = GetCVValue(cv);
                specKodeverk = GetCVKodeverk(cv);
            }
            return cv != null;
        }
        public override void AddSpec(string spec, string specKodeverk)
        {
            ClinInv ii = GetTarget<ClinInv>();
            CV cv = new CV();
            cv.__V = spec;
            cv.__S = MessageCode.GetFullOID(specKodeverk);
            // The list is made ready before the first append, and the ClinInv stays on top.
            CollectionHelper.InitCollection<CVCollection>(ref ii.__SpecCollection);
            ii.__SpecCollection.Add(cv);
        }

        #endregion

        #region DiagComment
        public override bool TargetDiagComment()
        {
            ResultItem ri = GetTarget<ResultItem>();
            // Returns whether a DiagComment was pushed.
            return PushTarget(ri.__DiagComment);
        }

        public override void GetDiagComment(out string concept)
        {
            string kodeverk;
            // The code list output is discarded.
            GetDiagComment(out concept, out kodeverk);
        }

        public override void GetDiagComment(out string concept, out string conceptKodeverk)
        {
            DiagComment dc = GetTarget<DiagComment>();
            GetCV(dc.__Concept, out concept, out conceptKodeverk);
        }

        public override void AddDiagCommentTarget(string concept)
        {
            // ICD-10 is the default code list for a coded diagnostic comment. The same default
            // applies to CodedDescr and CodedComment, while Diagnosis defaults to ICPC-2.
            AddDiagCommentTarget(concept,MessageCode.KithCode.code_7110_Icd10.ToString());
        }

        public override void AddDiagCommentTarget(string concept, string conceptKodeverk)
        {
            ResultItem ri = GetTarget<ResultItem>();
            DiagComment dc = new DiagComment();
            // GetCV takes the code list first and the concept second, the reverse of this method's
            // own parameters.
            dc.__Concept = GetCV(conceptKodeverk, concept);
            ri.__DiagComment = dc;
            PushTarget(dc);
        }
        #endregion

        #region Medication
        public override void GetMedication(out string drugId, out string dosageCoded,  out string comment, out string status, out string form, out string routeOfAdm, out string intendedDuration,out string intendedDurationKode, out string quantitySupplied,out string quantitySuppliedKode, out string unitDose,out string unitDoseKode, out string dosageText)
        {
            // Coded fields come back as values only. The three quantities also return their unit
            // codes.
            Medication med = GetTarget<Medication>();
            drugId = GetCVValue(med.__DrugId);
            dosageCoded = GetCVValue(med.__DosageCoded);
            comment = med.__Comment;
            status = GetCSValue(med.__Status);
            form = GetCVValue(med.__Form);
            routeOfAdm = GetCVValue(med.__RouteOfAdm);
            intendedDuration = GetPQValue(med.__IntendedDuration, out intendedDurationKode);
            quantitySupplied = GetPQValue(med.__QuantitySupplied, out quantitySuppliedKode);
            unitDose = GetPQValue(med.__UnitDose, out unitDoseKode);
            dosageText = med.__DosageText;
        }
        public override void AddMedication(string drugId, string dosageCoded,  string comment, string status, string form, string routeOfAdm, string intendedDuration,string intendedDurationKode, string quantitySupplied,string quantitySuppliedKode, string unitDose,string unitDoseKode, string dosageText)
        {
            InfItem ii = GetTarget<InfItem>();
            Medication med = new Medication();
            CV cv = new CV();
            // The drug id fills both the value and the display text of the CV.
            cv.__DN=drugId;
            cv.__V=drugId;

            med.__DrugId = cv;
            med.__Comment = comment;
            med.__Status = GetCS(MessageCode.KithCode.code_7307_StatusForMedisinering, status);
            // A PQ is built only for a non-null duration. __VSpecified is set so the serializer
            // writes the value. Example: intendedDuration "7" with unit "d" gives a PQ with value
            // 7 and unit d, while null leaves the field absent.
            if (intendedDuration != null)
            {
                PQ pq = new PQ();
                pq.__V = intendedDuration;
                pq.__VSpecified = true;
                pq.__U = intendedDurationKode;
                med.__IntendedDuration = pq;
            }
            // Follows the same pattern as the duration: a null quantity leaves the field absent.
            if (quantitySupplied != null)
            {
                PQ pq = new PQ();
                pq.__V = quantitySupplied;
                pq.__VSpecified = true;
                pq.__U = quantitySuppliedKode;
                med.__QuantitySupplied = pq;
            }
            // Follows the same pattern again for the unit dose.
            if (unitDose != null)
            {
                PQ pq = new PQ();
                pq.__V = unitDose;
                pq.__VSpecified = true;
                pq.__U = unitDoseKode;
                med.__UnitDose = pq;
            }
            med.__DosageText = dosageText;
            // Added without pushing. It replaces any earlier Medication on the InfItem.
            ii.__Medication = med;
        }
        #endregion

        #region Observation
        public override void TargetObservation()
        {
            // Returns nothing. Check hasObservation from GetInfItem first.
            InfItem ii = GetTarget<InfItem>();
            PushTarget(ii.__Observation);
        }
        public override void GetObservation(out string description, out string comment)
        {
            Observation obs = GetTarget<Observation>();
            // The description is converted with ToString, and a missing one gives null.
            description = obs.__Description != null ? obs.__Description.ToString() : null;
            comment = obs.__Comment;
        }

        public override void AddObservationTarget(string description, string comment)
        {
            InfItem ii = GetTarget<InfItem>();
            Observation obs = new Observation();
            obs.__Description = description;
            obs.__Comment = comment;
            ii.__Observation = obs;
            // Pushes the Observation so that AddCodedDescrTarget and TargetCodedDescr can use it.
            PushTarget(obs);
        }

        public override void TargetCodedDescr()
        {
            Observation obs = GetTarget<Observation>();
            PushTarget(obs.__CodedDescr);
        }


        public override void GetCodedDescr(out string concept)
        {
            // The code list output is discarded. The initial null is overwritten by the call.
            string conceptKodeverk = null;
            GetCodedDescr(out concept, out conceptKodeverk);
        }

        public override void GetCodedDescr(out string concept, out string conceptKodeverk)
        {
            CodedDescr cd = GetTarget<CodedDescr>();
            GetCV(cd.__Concept, out concept, out conceptKodeverk);
        }

        public override void AddCodedDescrTarget(string concept)
        {
            AddCodedDescrTarget(concept, MessageCode.KithCode.code_7110_Icd10.ToString());
        }

        public override void AddCodedDescrTarget(string concept, string conceptKodeverk)
        {
            Observation obs = GetTarget<Observation>();
            CodedDescr cd = new CodedDescr();
            // The code list comes first and the concept second, as in the other GetCV calls here.
            cd.__Concept = GetCV(conceptKodeverk, concept);
            obs.__CodedDescr = cd;
            PushTarget(cd);
        }

        #endregion

        #region Comment
        public override bool TargetNextComment()
        {
            // Comments can hang under any parent that implements the interface, and the walk uses
            // that parent's enumerator.
            ICommentCollectionParent parent = GetTarget<ICommentCollectionParent>();

            IEnumerator en = parent.CommentEnum;
            return TargetNext(parent.CommentCollection, ref en);
        }


        public override void GetComment(out string heading, out string textResultValue)
        {
            Comment comment = GetTarget<Comment>();
            textResultValue = comment.__TextResultValue != null ? comment.__TextResultValue.ToString() : null;
            heading = GetCSValue(comment.__Heading);
        }

        public override void AddCommentTarget(string heading, string textResultValue)
        {
            ICommentCollectionParent parent = GetTarget<ICommentCollectionParent>();
            Comment comment = new Comment();
            comment.__Heading = GetCS(MessageCode.KithCode.code_8311_TypeTekstsvarS1, heading);
            comment.__TextResultValue = textResultValue;

            // The list is created on first use, and the new comment is pushed.
            if (parent.CommentCollection == null)
            {
                parent.CommentCollection = new CommentCollection();
            }

            PushTarget(parent.CommentCollection.Add(comment));
        }
        #endregion

        #region CodedComment
        public override bool TargetNextCodedComment()
        {
            Event _event = GetTarget<Event>();
            IEnumerator en = _event.CodedCommentEnum;
            return TargetNext(_event.__CodedCommentCollection, ref en);
        }

        public override void GetCodedComment(out string concept)
        {
            // The code list output is discarded.
            string conceptKodeverk;
            GetCodedComment(out concept, out conceptKodeverk);
        }

        public override void GetCodedComment(out string concept, out string conceptKodeverk)
        {
            CodedComment cd = GetTarget<CodedComment>();
            GetCV(cd.__Concept, out concept, out conceptKodeverk);
        }

        public override void AddCodedCommentTarget(string concept)
        {
            AddCodedCommentTarget(concept, MessageCode.KithCode.code_7110_Icd10.ToString());
        }

        public override void AddCodedCommentTarget(string concept, string conceptKodeverk)
        {
            // Coded comments are appended to the Event's own list and pushed.
            Event _event = GetTarget<Event>();
            CodedComment cd = new CodedComment();
            cd.__Concept = GetCV(conceptKodeverk, concept);
            CollectionHelper.InitCollection(ref _event.__CodedCommentCollection);
            _event.__CodedCommentCollection.Add(cd);
            PushTarget(cd);
        }
        #endregion

        #region CopyDest
        public override bool TargetNextCopyDest()
        {
            // When a CopyDest is already on top it is popped first, so repeated calls move to
            // sibling destinations instead of nesting under one.
            StepOutIfCurrentTargetTypeOf<CopyDest>();
            // ServRprt is read as the current target after the optional pop.
            ServRprt servRprt = GetTarget<ServRprt>();
            IEnumerator en = servRprt.CopyDestEnumerator;
            return TargetNext(servRprt.__CopyDestCollection, ref en);
        }
        public override void GetCopyDest(out string role)
        {
            CopyDest copyDest = GetTarget<CopyDest>();
            role = GetCSValue(copyDest.__Role);

        }

        public override void AddCopyDestTarget(string role)
        {
            // New destinations are appended to ServRprt's list and pushed. AddHCPTarget and
            // AddCopyDestRole can then attach to them.
            ServRprt servRprt = GetTarget<ServRprt>();
            CopyDest copyDest = new CopyDest();
            copyDest.__Role = GetCS(MessageCode.KithCode.code_8112_RolleTilMottaker, role);
            CollectionHelper.InitCollection(ref servRprt.__CopyDestCollection);
            servRprt.__CopyDestCollection.Add(copyDest);
            PushTarget(copyDest);
        }

        public override bool GetNextCopyDestRole(out string msgType, out string reqComMethod, out string actComMethod)
        {
            CopyDest copyDest = GetTarget<CopyDest>();
            IEnumerator enume = copyDest.CopyDestRoleEnum;
            // Roles are walked through the CopyDest's own enumerator. All three outputs stay null
            // once GetNext yields null.
            CopyDestRole copyDestRole = GetNext<CopyDestRole>(copyDest.__CopyDestRoleCollection, ref enume);
            actComMethod = null;
            reqComMethod = null;
            msgType = null;
            if (copyDestRole != null)
            {
                actComMethod = GetCSValue(copyDestRole.__ActComMethod);
                reqComMethod = GetCSValue(copyDestRole.__ReqComMethod);
                msgType = GetCSValue(copyDestRole.__MsgType);
            }
            return copyDestRole != null;
        }

        public override void AddCopyDestRole(string msgType, string reqComMethod, string actComMethod)
        {
            CopyDest copyDest = GetTarget<CopyDest>();
            CopyDestRole copyDestRole = new CopyDestRole();
            // Requested and actual communication methods share one code list.
            copyDestRole.__MsgType = GetCS(MessageCode.KithCode.code_7315_MeldingstypeS1, msgType);
            copyDestRole.__ReqComMethod = GetCS(MessageCode.KithCode.code_8235_Kommunikasjonsmetode, reqComMethod);
            copyDestRole.__ActComMethod = GetCS(MessageCode.KithCode.code_8235_Kommunikasjonsmetode, actComMethod);

            CollectionHelper.InitCollection(ref copyDest.__CopyDestRoleCollection);
            // Added without pushing, so several roles can follow for one destination.
            copyDest.__CopyDestRoleCollection.Add(copyDestRole);
        }
        #endregion

        #region RefDoc
        public override bool TargetNextRefDoc()
        {
            // Unlike TargetNextCopyDest, a RefDoc left on top is not popped first.
            ServRprt servRprt = GetTarget<ServRprt>();
            IEnumerator en = servRprt.RefDocEnumerator;
            return TargetNext(servRprt.__RefDocCollection, ref en);
        }
        /// <summary>
        /// Content is decoded with StreamReader's default encoding detection. A RefDoc without
        /// content yields an empty string, not null.
        /// </summary>
        public override void GetRefDoc(out DateTime? issueDate, out string msgType, out string id, out string mimeType, out string description, out string compression, out string fileReference, out string content)
        {
            MemoryStream contentStream;

            GetRefDocStream(out issueDate, out msgType, out id, out mimeType, out description, out compression, out fileReference, out contentStream);
            if (contentStream != null)
            {
                // Rewound in case the stream was not left at its start.
                contentStream.Position = 0;
                StreamReader sr = new StreamReader(contentStream);
                // The stream from XmlElementToMemoryStream holds re-serialized XML, so the text
                // may differ in formatting from what was added.
                content = sr.ReadToEnd();
            }
            else
            {
                content = "";
            }

        }

        public override void GetRefDocStream(out DateTime? issueDate, out string msgType, out string id, out string mimeType, out string description, out string compression, out string fileReference,out MemoryStream content)
        {
            RefDoc refDoc = GetTarget<RefDoc>();
            content = null;
            // Only the first element under Content is returned; any further elements are ignored.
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
        /// Returns null when the element has no markup. Otherwise the element is re-parsed and
        /// written to a stream positioned at 0.
        /// </summary>
        private static MemoryStream XmlElementToMemoryStream(XmlElement content)
        {
            // OuterXml includes the element's own tag, so the stream holds a full document with
            // that element as its root.
            string xml = content.OuterXml;
            if (String.IsNullOrEmpty(xml))
            {
                return null;
            }
            XmlDocument xmlDoc = new XmlDocument();
            // Re-parsing gives a standalone document that can be written on its own.
            xmlDoc.LoadXml(xml);

            MemoryStream memoryStream = new MemoryStream();
            XmlWriter writer = XmlWriter.Create(memoryStream);
            xmlDoc.WriteTo(writer);
            // Flush moves buffered output into the stream before it is rewound. Without it the
            // stream could be short or empty.
            writer.Flush();
            memoryStream.Seek(0, SeekOrigin.Begin);
            return memoryStream;
        }

        public override void AddRefDocTarget(DateTime? issueDate, string msgType, string id, string mimeType, string description, string compression, string fileReference, string content)
        {
            // The text is encoded as UTF-8 and must be a well-formed XML document. A null content
            // makes Encoding.GetBytes throw ArgumentNullException.
            AddRefDocStreamTarget(issueDate, msgType, id, mimeType, description, compression, fileReference, new MemoryStream(Encoding.UTF8.GetBytes(content)));
        }

        public override void AddRefDocStreamTarget(DateTime? issueDate, string msgType, string id, string mimeType, string description, string compression, string fileReference,MemoryStream content)
        {

            // The attachment is appended to ServRprt's list, so ServRprt must be the current
            // target.
            ServRprt servRprt = GetTarget<ServRprt>();
            RefDoc refDoc = new RefDoc();
            refDoc.__IssueDate = GetTS(issueDate);
            refDoc.__MsgType = GetCS(MessageCode.KithCode.code_8114_TypeDokumentreferanse, msgType);
            refDoc.__Id = id;
            refDoc.__MimeType = mimeType;
            refDoc.__Description = description;
            refDoc.__Compression = GetCS(MessageCode.KithCode.code_1204_Komprimeringsalgoritme, compression);
            refDoc.__FileReference = fileReference;
            // A null stream adds the RefDoc with no Content element at all.
            if (content != null)
            {
                // Load reads from the stream's current position, so a stream already read to its
                // end fails to load.
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, external references in the attachment are not fetched while it
                // loads.
                xmlDoc.XmlResolver = null;
                // Content that is not a single well-formed XML document makes Load throw
                // XmlException before any RefDoc is added.
                xmlDoc.Load(content);
                refDoc.__Content = new Content();
                refDoc.__Content.Any = new XmlElement[1];
                // Only the document element is kept. Comments or processing instructions outside
                // it are dropped.
                refDoc.__Content.Any[0] = xmlDoc.DocumentElement;
            }

            CollectionHelper.InitCollection(ref servRprt.__RefDocCollection);

            // Pushes the new RefDoc. The caller steps out before adding the next attachment or
            // copy destination.
            PushTarget(servRprt.__RefDocCollection.Add(refDoc));

        }

        #endregion

        #region Target

        #region Mandatory tags
        /// <summary>
        /// Resets the stack to root and ServRprt. This is why callers rebuild every path from here.
        /// </summary>
        public override void TargetServRprt()
        {
            PushServRprt();

        }
        public override bool TargetPatient()
        {
            // Returns PushTarget's result. Patient relies on this being false when no Patient
            // exists.
            IPatientParent parent = GetTarget<IPatientParent>();
            return PushTarget(parent.Patient);
        }

        public override bool TargetRequester()
        {
            // The parent is normally ServRprt. Returns whether a Requester was pushed.
            IRequesterParent parent = GetTarget<IRequesterParent>();
            return PushTarget(parent.Requester);

        }
        public override bool TargetServProvider()
        {
            // The parent is normally ServRprt. Returns whether a ServProvider was pushed.
            IServProviderParent parent = GetTarget<IServProviderParent>();

            return PushTarget(parent.ServProvider);
        }

        public override bool TargetNextRelServProvider()
        {
            // A RelServProvider on top is popped, so the next call targets its sibling.
            if (GetTargetType() == typeof(RelServProvider))
            {
                TargetStack.Pop();
            }
            // After the pop, the parent is read as the current target, so siblings come from the
            // same list.
            IRelServProviderCollectionParent parent = GetTarget<IRelServProviderCollectionParent>();
            IEnumerator en = parent.RelServProviderEnumerator;
            return TargetNext(parent.RelServProviderCollection, ref en);
        }

        public override bool TargetHCP()
        {
            // Reads Hcp from the current parent, which in this class's readers is ServProvider,
            // Requester or CopyDest.
            IHCPParent parent = GetTarget<IHCPParent>();
            return PushTarget(parent.Hcp);
             
        }

        public override bool TargetInst()
        {
            // Returns false when the HCP holds no Inst. SetHCP relies on this to fall through to
            // the professional.
            IInstParent instParent = GetTarget<IInstParent>();

            return PushTarget(instParent.Inst);
        }

        public override bool TargetHCProf()
        {
            IHCProfParent hcpParent = GetTarget<IHCProfParent>();
            return PushTarget(hcpParent.HCProf);
        }

        public override bool TargetNextDept()
        {
            // Popping the current Dept first is what lets loops call TargetNextDept repeatedly.
            // The same pattern applies to the other TargetNext* methods below that step out.
            StepOutIfCurrentTargetTypeOf<Dept>();
            IDeptCollectionParent parent = GetTarget<IDeptCollectionParent>();
            IEnumerator en = parent.DeptEnumerator;
            return TargetNext(parent.DeptCollection, ref en);

        }
        #endregion
        #region Other tags
        public override bool TargetNextHCPerson()
        {
            StepOutIfCurrentTargetTypeOf<HCPerson>();
            IHCPersonCollectionParent parent = GetTarget<IHCPersonCollectionParent>();
            IEnumerator en = parent.HCPersonEnumerator;
            return TargetNext(parent.HCPersonCollection, ref en);

        }

        public override bool TargetNextPatientRelParty()
        {
            StepOutIfCurrentTargetTypeOf<PatientRelParty>();
            IPatientRelPartyCollectionParent parent = GetTarget<IPatientRelPartyCollectionParent>();
            IEnumerator en = parent.PatientRelPartyEnumerator;
            return TargetNext(parent.PatientRelPartyCollection, ref en);

        }

        public override bool TargetNextPatRelHCP()
        {
            StepOutIfCurrentTargetTypeOf<PatRelHCP>();
            IPatRelHCPCollectionParent parent = GetTarget<IPatRelHCPCollectionParent>();
            IEnumerator en = parent.PatRelHCPEnumerator;
            return TargetNext(parent.PatRelHCPCollection, ref en);

        }

        public override bool TargetNextServReq()
        {
            StepOutIfCurrentTargetTypeOf<ServReq>();
            IServReqCollectionParent parent = GetTarget<IServReqCollectionParent>();
            IEnumerator en = parent.ServReqEnumerator;
            return TargetNext(parent.ServReqCollection, ref en);

        }


        public override bool TargetNextReasonAsText()
        {
            StepOutIfCurrentTargetTypeOf<ReasonAsText>();
            // ReasonAsText entries belong to a ServReq, which must be on top after the pop.
            ServReq servReq = GetTarget<ServReq>();
            IEnumerator en = servReq.ReasonAsTextEnumerator;
            return TargetNext(servReq.ReasonAsTextCollection, ref en);
        }

        public override void GetReasonAsText(out string heading, out string textResultValue)
        {
            ReasonAsText reasonAsText = GetTarget<ReasonAsText>();
            textResultValue = null;
            if (reasonAsText.__TextResultValue != null)
            {
                textResultValue = reasonAsText.__TextResultValue.ToString();
            }
            heading = GetCSValue(reasonAsText.__Heading);
        }

        public override void AddReasonAsTextTarget(string heading, string textResultValue)
        {
            ServReq servReq = GetTarget<ServReq>();
            // The list is made ready, then the new entry is appended and pushed.
            CollectionHelper.InitCollection(ref servReq.__ReasonAsTextCollection);
            ReasonAsText reasonAsText = new ReasonAsText();
            reasonAsText.__Heading = GetCS(MessageCode.KithCode.code_8311_TypeTekstsvarS1, heading);
            reasonAsText.__TextResultValue = textResultValue;
            PushTarget(servReq.__ReasonAsTextCollection.Add(reasonAsText));
        }


        public override bool GetNextTextCode(out string textCode)
        {
            ITextCodeCollectionParent tcp = GetTarget<ITextCodeCollectionParent>();
            IEnumerator te = tcp.TextCodeEnumerator;
            // Only the code value is returned. The code list of each entry is not.
            CV cv = GetNext<CV>(tcp.TextCodeCollection, ref te);

            if (cv == null)
            {
                textCode = null;
                return false;
            }

            textCode = GetCVValue(cv);
            return true;
        }

        public override void AddTextCode(string textCode)
        {
            // Always throws, whatever the argument.
            throw new Exception("TextCode is not in use");
        }

        public override bool TargetNextDiagnosis()
        {
            // Does not pop a Diagnosis left on top before reading the ServReq.
            ServReq servReq = GetTarget<ServReq>();
            IEnumerator dEnum = servReq.DiagnosisEnumerator;
            return TargetNext(servReq.__DiagnosisCollection, ref dEnum);
        }

        public override void GetDiagnosis(out string concept)
        {
            string conceptKodeverk;
            GetDiagnosis(out concept, out conceptKodeverk);
        }

        public override void GetDiagnosis(out string concept, out string conceptKodeverk)
        {
            Diagnosis dia = GetTarget<Diagnosis>();
            GetCV(dia.__Concept, out concept, out conceptKodeverk);


        }

        public override void AddDiagnosisTarget(string concept)
        {
            // ICPC-2 is the default code list for diagnoses.
            AddDiagnosisTarget(concept, ((int)MessageCode.KithCode.code_7170_Icpc2).ToString());
        }

        public override void AddDiagnosisTarget(string concept, string conceptKodeverk)
        {
            ServReq servReq = GetTarget<ServReq>();
            CollectionHelper.InitCollection(ref servReq.__DiagnosisCollection);
            Diagnosis diagnosis = new Diagnosis();
            // The code list comes first and the concept second, as elsewhere.
            diagnosis.__Concept = GetCV(conceptKodeverk, concept);
            PushTarget(servReq.__DiagnosisCollection.Add(diagnosis));

        }
        #region Modifier
        public override bool TargetNextModifier()
        {
            IModifierCollectionParent parent = GetTarget<IModifierCollectionParent>();

            IEnumerator en = parent.ModifierEnum;
            return TargetNext(parent.ModifierCollection, ref en);
        }

        public override void GetModifier(out string name)
        {
            Modifier mod = GetTarget<Modifier>();
            name = GetCSValue(mod.__Name);
        }

        public override void AddModifierTarget(string nameKode, string nameTekst)
        {
            IModifierCollectionParent parent = GetTarget<IModifierCollectionParent>();
            if (parent.ModifierCollection == null)
            {
                parent.ModifierCollection = new ModifierCollection();
            }
            Modifier mod = new Modifier();
            // The name is built by MessageHelper.GetAtcCS from the code and the text, rather than
            // through GetCS.
            mod.__Name = MessageHelper.GetAtcCS(nameKode, nameTekst);
            PushTarget(parent.ModifierCollection.Add(mod));
        }

        public override bool GetNextValue(out string value, out string valueKodeverk)
        {
            Modifier mod = GetTarget<Modifier>();
            IEnumerator en = mod.ValueEnum;
            CV cv=GetNext<CV>(mod.ValueCollection,ref en);
            value = GetCVValue(cv);
            valueKodeverk = GetCVKodeverk(cv);
            return cv != null;
        }

        public override void AddValue(string value, string valueKodeverk)
        {
            Modifier mod = GetTarget<Modifier>();
            CollectionHelper.InitCollection<CVCollection>(ref mod.__ValueCollection);
            CV cv;
            try
            {
                // The value is first tried as ICD-10. If that throws for any reason, it is stored
                // as given under the caller's code list.
                cv = GetCV(MessageCode.KithCode.code_7110_Icd10, value);
            }
            catch (Exception)
            {
                // The fallback CV holds the value as given, with the caller's code list turned
                // into its full identifier.
                cv = new CV();
                cv.__V = value;
                cv.__S = MessageCode.GetFullOID(valueKodeverk);
            }

            // Added without pushing, so the Modifier stays on top.
            mod.ValueCollection.Add(cv);
        }
        #endregion
        public override bool TargetNextEvent()
        {
            StepOutIfCurrentTargetTypeOf<Event>();
            IEventCollectionParent parent = GetTarget<IEventCollectionParent>();
            IEnumerator en = parent.EventEnumerator;
            return TargetNext(parent.EventCollection, ref en);

        }

        public override bool TargetAddress()
        {
            // Returns whether an Address was pushed. SetHCP steps out again after reading it.
            IAddressParent parent = GetTarget<IAddressParent>();
            return PushTarget(parent.Address);

        }

        #endregion

        #endregion

        #endregion

    }
}
