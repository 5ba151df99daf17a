using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses;
using IPatientParent = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses.IPatientParent;
using IAddressParent = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses.IAddressParent;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14
{
    public class Labsvar_v14Handler : Labsvar.LabsvarHandler, ILabsvar_v14Handler
    {
        /// <summary>
        /// Key used by every SaveTargetStack/RestoreTargetStack pair in this class. A method saves
        /// under it on entry and restores on normal return. When a Mandatory* exception is thrown,
        /// the restore is skipped and the stack stays where navigation stopped.
        /// </summary>
        private const string restorePoint = "LabsvarHandlerRestorePoint";
        /// <summary>
        /// Root object of the message. It is set once in a constructor, and PushLabsvar puts it at
        /// the bottom of TargetStack.
        /// </summary>
        private readonly XmlClasses.Labsvar_v14 _labsvar;

        #region Constructors/overrides

        /// <summary>
        /// Constructor for new message
        /// </summary>
        public Labsvar_v14Handler() 
        {
            // Starts from an empty message object; PushLabsvar then makes it the only entry on the
            // stack, so navigation begins at the root.
            _labsvar = new XmlClasses.Labsvar_v14();
            PushLabsvar();
        }

        /// <summary>
        /// Constructor for creating a handler object
        /// from an input message
        /// </summary>
        /// <param name="xmlStream"></param>
        /// <param name="verifySchema"></param>
        public Labsvar_v14Handler(Stream xmlStream, bool verifySchema) 
            : base()
        {
            // If deserialization yields null, the PushLabsvar call below throws
            // MandatoryTagMissingException("Message"), so a constructed handler always has a root.
            _labsvar = DeserializeMessage<XmlClasses.Labsvar_v14>(xmlStream, verifySchema);
            PushLabsvar();
        }
        
        /// <summary>
        /// Gives the base class access to the root object.
        /// </summary>
        protected override object RootNode { get { return _labsvar; } }

        protected override XmlSchemaSet SchemaSet
        {
            get
            {
                // A new XmlSchemaSet is built on every read. XmlResourceResolver resolves any
                // external references while the labsvar schema is added.
                XmlSchemaSet result = new XmlSchemaSet();
                result.XmlResolver = new XmlResourceResolver();
                result.Add(Namespaces.Labsvar_v14_2012_02_15.schema);
                return result;
            }
        }

        /// <summary>
        /// Namespace URI the base class serializes the root element into.
        /// </summary>
        protected override string SerializeToNamespace { get { return "http://www.kith.no/xmlstds/labsvar/2012-02-15"; } }

        protected override string XsltResourceName()
        {
            // Bare resource name of the stylesheet that renders this message type as HTML.
            return "svarrapport_v1_4_2html.xsl";
        }

        protected override string SchemaLocation { get { return "svar-v1.4.xsd"; } }

        #endregion

        #region Interface methods implementation/overrides

        /// <summary>
        /// implementation
        /// </summary>
        /// <param name="basisForHealthServices"></param>
        /// <param name="sex"></param>
        /// <param name="dateOfBirth"></param>
        /// <param name="dateOfDeath"></param>
        /// <param name="name"></param>
        /// <param name="idByServProvider"></param>
        /// <param name="idByRequester"></param>
        /// <param name="offId"></param>
        /// <param name="typeOffId"></param>
        /// <param name="relation"></param>
        /// <returns></returns>
        public override void GetPatient(out string basisForHealthServices, out string sex, out DateTime? dateOfBirth, out DateTime? dateOfDeath, out string name,
            out string idByServProvider, out string idByRequester, out string offId, out string typeOffId, out string relation)
        {
            // All outputs are cleared first. When GetTarget<Patient>() yields null, the method
            // then returns with every value null instead of leftover data.
            basisForHealthServices = null;
            sex = null;
            dateOfBirth = null;
            dateOfDeath = null;
            name = null;
            idByServProvider = null;
            idByRequester = null;
            offId = null;
            typeOffId = null;
            relation = null;

            Patient current = GetTarget<Patient>();
            if (current == null)
                return;

            // Coded fields go through GetCSValue and date fields through GetTSValue; plain string
            // fields are copied as they are.
            basisForHealthServices = GetCSValue(current.__BasisForHealthServices);
            sex = GetCSValue(current.__Sex);
            dateOfBirth = GetTSValue(current.__DateOfBirth);
            dateOfDeath = GetTSValue(current.__DateOfDeath);
            name = current.__Name;
            idByServProvider = current.__IdByServProvider;
            idByRequester = current.__IdByRequester;
            offId = current.__OffId;
            typeOffId = GetCSValue(current.__TypeOffId);
            relation = GetCSValue(current.__Relation);
        }

        public override void SetAppRecReceiver(IAppRecHandler appRec)
        {
            // The AppRec receiver is filled from the ServProvider's HCP. TargetServReport clears
            // and re-roots the stack, the HCP's medical speciality goes to AddReceiver, and SetHCP
            // adds the remaining details. The caller's position is then restored.
            SaveTargetStack(restorePoint);
            TargetServReport();
            TargetServProvider();
            TargetHCP();
            string medSpeciality; bool isInst; bool isHCProf;
            // Only medSpeciality is used here; SetHCP tests for Inst and HCProf itself by trying
            // to target them.
            GetHCP(out medSpeciality, out isInst, out isHCProf);
            appRec.AddReceiver(medSpeciality);
            SetHCP(appRec);
            RestoreTargetStack(restorePoint);
        }

        public override void SetAppRecSender(IAppRecHandler appRec)
        {
            // The AppRec sender is built the same way as the receiver, but from the Requester's
            // HCP.
            SaveTargetStack(restorePoint);
            TargetServReport();
            TargetRequester();
            TargetHCP();
            string medSpeciality; bool isInst; bool isHCProf;
            GetHCP(out medSpeciality, out isInst, out isHCProf);
            appRec.AddSender(medSpeciality);
            // If one of MyOrganizationIdents matches a CopyDest institution, that CopyDest's HCP
            // supplies the details instead of the Requester's. The extra HCP it pushes is
            // discarded by the restore below.
            if (!FindAndSetOtherReceiverFromMyOrganizationIdents(appRec))
                SetHCP(appRec);
            RestoreTargetStack(restorePoint);
        }

        /// <summary>
        /// Returns false when MyOrganizationIdents is null or none of its identifiers appears on
        /// any CopyDest HCP. Otherwise the first ident in MyOrganizationIdents order that matches
        /// decides, and SetHCP has already run for that HCP.
        /// </summary>
        private bool FindAndSetOtherReceiverFromMyOrganizationIdents(IAppRecHandler appRec)
        {
            if (this.MyOrganizationIdents == null)
                return false;
            foreach (OrganizationIdent id in this.MyOrganizationIdents)
            {
                CopyDest copydest = FindIdentInOtherReceivers(id);
                if (copydest != null && copydest.hcp != null)
                {
                    // Pushing the CopyDest's HCP makes it the current target. SetHCP then reads it
                    // through TargetAddress, TargetInst and TargetHCProf.
                    PushTarget(copydest.hcp);
                    SetHCP(appRec);
                    return true;
                }
            }
            return false;

        }

        /// <summary>
        /// Searches only the CopyDest entries of the first ServReport, in document order, and
        /// returns the first match. Entries without an HCP or without an Inst are skipped, and a
        /// null CopyDest collection yields null.
        /// </summary>
        private CopyDest FindIdentInOtherReceivers(OrganizationIdent ident)
        {
            if (this._labsvar.__ServReportCollection[0].__CopyDestCollection == null)
                return null;
            foreach (CopyDest copyDest in this._labsvar.__ServReportCollection[0].__CopyDestCollection)
            {
                if (copyDest.hcp == null || copyDest.hcp.inst == null)
                    continue;
                Inst inst = copyDest.hcp.inst;
                // Matches on the Inst's main TypeId and Id using case-sensitive string equality.
                // For example, ident TypeId "T1" with IdentValue "42" matches an Inst whose TypeId
                // code is "T1" and Id is "42".
                if (ident.TypeId == GetCSValue(inst.__TypeId) && ident.IdentValue == inst.__Id)
                    return copyDest;
                // If the main id does not match, any AdditionalId of the same Inst with an equal
                // type and id also makes the CopyDest a match.
                var additionalIdCollection = inst.AdditionalIdCollection;
                if (additionalIdCollection != null)
                {
                    foreach (AdditionalId additionalId in additionalIdCollection)
                    {
                        if (ident.TypeId == GetCSValue(additionalId.__Type) && ident.IdentValue == additionalId.__Id)
                            return copyDest;
                    }
                }
            }
            return null;
        }

        public override void SetOriginalMsgId(IAppRecHandler appRec)
        {
            // The reference combines ExternalMessageTypeId, the message's GenDate and
            // OriginalMsgId. Each of these navigates under restorePoint by itself, so the current
            // target is left unchanged.
            appRec.AddOriginalMsgId(ExternalMessageTypeId, MessageDate, OriginalMsgId);
        }

        /// <summary>
        /// message-id suggested to be use as a reference to original message in AppRec
        /// </summary>
        public override string OriginalMsgId
        {
            get
            {
                // Scans the ServReports in order and returns the first non-empty ServProvId.
                // Entries that are not a ServReport are skipped by the as-cast. Only when none has
                // a ServProvId does it fall back to the message's own MsgId.
                if (_labsvar != null && _labsvar.__ServReportCollection != null)
                {
                    foreach (object o in _labsvar.__ServReportCollection)
                    {
                        ServReport sr = o as ServReport;
                        if (sr != null && !string.IsNullOrEmpty(sr.__ServProvId))
                            return sr.__ServProvId;
                    }
                }
                return this.MessageId;
            }
        }

        /// <summary>
        /// An AppRec is always requested for this message type.
        /// </summary>
        public override bool CreateAppRec { get { return true; } }

        public override void GetLabsvar(out string type, out string MsgVersion, out string MIGversion, out DateTime genDate, out string msgId, out string status)
        {
            // PushLabsvar clears the stack and leaves only the root on it, so calling this moves
            // the caller to the root. MessageId and MessageDate therefore wrap it in a
            // save/restore.
            XmlClasses.Labsvar_v14 current = PushLabsvar();

            type = GetCSValue(current.__Type);
            MsgVersion = current.__MsgVersion;
            MIGversion = current.__MIGversion;
            // GenDate is read with .Value, so if GetTSValue yields null this throws
            // InvalidOperationException instead of giving a default date.
            genDate = GetTSValue(current.__GenDate).Value;
            msgId = current.__MsgId;
            status = GetCSValue(current.__Status);
        }

        public override void GetHCP(out string medSpeciality, out bool isInst, out bool isHCProf)
        {
            isInst = false;
            isHCProf = false;
            // Needs an HCP as current target. isInst and isHCProf only report whether the Inst and
            // HCProf children exist.
            HCP current = GetTarget<HCP>();

            medSpeciality = GetCVValue(current.__MedSpeciality);
            if (current.__Inst != null) isInst = true;
            if (current.__HCProf != null) isHCProf = true;
        }

        public override void GetInst(out string name, out string id, out string typeId)
        {
            // Needs an Inst as current target; the TypeId code is flattened to its value string.
            Inst current = GetTarget<Inst>();

            name = current.__Name;
            id = current.__Id;
            typeId = GetCSValue(current.__TypeId);
        }

        public override void GetDept(out string type, out string name, out string id, out string typeId)
        {
            Dept current = GetTarget<Dept>();

            type = GetCSValue(current.__Type);
            name = current.__Name;
            id = current.__Id;
            typeId = GetCSValue(current.__TypeId);
        }

        /// <summary>
        /// Iterates the AdditionalId elements of the current target; SetHCP calls it after
        /// targeting an Inst, Dept, HCPerson or HCProf. A null element still counts as a step and
        /// returns true with null outputs.
        /// </summary>
        public override bool GetNextAdditionalId(out string id, out string type)
        {
            id = null;
            type = null;
            IAdditionalIdCollectionParent currentTargetParent = GetTarget<IAdditionalIdCollectionParent>();            
            IEnumerator enumerator = currentTargetParent.AdditionalIdEnumerator;
            if (enumerator == null) return false;
            // At the end of the sequence the enumerator is reset, so the next call starts at the
            // first element again. Callers rely on this by running an empty draining loop before
            // the loop that reads. When the enumerator is null, false is returned with no reset.
            if (!enumerator.MoveNext()) { enumerator.Reset(); return false; }
            AdditionalId current = (AdditionalId)enumerator.Current;
            if (current != null)
            {
                id = current.__Id;
                type = GetCSValue(current.__Type);
            }
            return true;
        }

        public override void GetHCPerson(out string name, out string id, out string typeId)
        {
            HCPerson current = GetTarget<HCPerson>();

            name = current.__Name;
            id = current.__Id;
            typeId = GetCSValue(current.__TypeId);
        }

        public override void GetHCProf(out string type, out string name, out string id, out string typeId)
        {
            HCProf current = GetTarget<HCProf>();

            type = GetCSValue(current.__Type);
            name = current.__Name;
            id = current.__Id;
            typeId = GetCSValue(current.__TypeId);
        }

        /// <summary>
        /// Pushes the Address of the current target. SetHCP uses the returned value to decide
        /// whether to read an address.
        /// </summary>
        public override bool TargetAddress()
        {
            IAddressParent currentTargetParent = GetTarget<IAddressParent>();
            return PushTarget(currentTargetParent.Address);
        }

        public override void GetAddress(out string type, out string streetAdr, out string postalCode, out string city, out string county, out string country, out string cityDistr)
        {
            // Needs an Address target. cityDistr is read here, but SetHCP passes only the first
            // six values on to AddAddress.
            Address current = GetTarget<Address>();

            type = GetCSValue(current.__Type);
            streetAdr = current.__StreetAdr;
            postalCode = current.__PostalCode;
            city = current.__City;
            county = GetCSValue(current.__County);
            country = GetCSValue(current.__Country);
            cityDistr = GetCSValue(current.__CityDistr);
        }

        /// <summary>
        /// Works like GetNextAdditionalId, with the same reset at the end, but over the current
        /// target's telecom addresses. Each element's __V string is returned.
        /// </summary>
        public override bool GetNextTeleAddress(out string teleAddress)
        {
            teleAddress = null;
            ITeleAddressCollectionParent currentTargetParent = GetTarget<ITeleAddressCollectionParent>();
            IEnumerator enumerator = currentTargetParent.TeleAddressEnumerator;
            if (enumerator == null) return false;
            if (!enumerator.MoveNext()) { enumerator.Reset(); return false; }
            URL current = (URL)enumerator.Current;
            if (current != null)
            {
                teleAddress = current.__V;
            }
            return true;
        }

        public override void GetServReport(out string servType, out DateTime issueDate, out DateTime? apprDate, out string status, out string cancellationCode, out string ack, out string msgDescr, out string servProvId, out string comment,
            out bool isPatient, out bool isAnimal, out bool isMaterial)
        {
            // PushServReport re-roots the stack to the root and then the first ServReport. This
            // reader therefore moves the caller's position there, whatever was targeted before.
            ServReport current = PushServReport();

            servType = GetCSValue(current.__ServType);
            // IssueDate is read with .Value and throws InvalidOperationException when GetTSValue
            // yields null; ApprDate stays nullable.
            issueDate = GetTSValue(current.__IssueDate).Value;
            apprDate = GetTSValue(current.__ApprDate);
            status = GetCSValue(current.__Status);
            cancellationCode = GetCVValue(current.__CancellationCode);
            ack = GetCSValue(current.__Ack);
            msgDescr = GetCSValue(current.__MsgDescr);
            servProvId = current.__ServProvId;
            comment = current.__Comment;
            // These flags only tell which subject element is present; reading it needs its own
            // targeting, such as TargetPatient.
            isPatient = !(current.__Patient == null);
            isAnimal = !(current.__Animal == null);
            isMaterial = !(current.__Material == null);
        }

        public override void GetAnalysedSubject(out string servType, out string type, out string typeCoded, out string idByRequester, out string preservMaterial, out string comment, out string anatomicalOrigin, out string number, out string sampleCollInd, out string sampleCollProc,
            out string idByServProvider, out string accredited)
        {
            // Needs an AnalysedSubject target. Codes go through GetCSValue/GetCVValue and
            // Accredited through GetBLValue, so every output is a string.
            AnalysedSubject current = GetTarget<AnalysedSubject>();

            servType = GetCSValue(current.__ServType);
            type = current.__Type;
            typeCoded = GetCVValue(current.__TypeCoded);
            idByRequester = current.__IdByRequester;
            preservMaterial = current.__PreservMaterial;
            comment = current.__Comment;
            anatomicalOrigin = current.__AnatomicalOrigin;
            number = current.__Number;
            sampleCollInd = GetCSValue(current.__SampleCollInd);
            sampleCollProc = GetCVValue(current.__SampleCollProc);
            idByServProvider = current.__IdByServProvider;
            accredited = GetBLValue(current.__Accredited);
        }

        public override bool GetNextComment(out string heading, out string textResultValue, out string textCode, out string textCodeKodeverk)
        {
            heading = null;
            textResultValue = null;
            textCode = null;
            textCodeKodeverk = null;
            // Comments are read from the current ServReq, not from the ServReport. A null from
            // GetNext ends the iteration.
            ServReq current = GetTarget<ServReq>();
            IEnumerator enumerator = current.CommentEnumerator;
            Comment m = GetNext<Comment>(current.CommentCollection, ref enumerator);
            if (m == null) return false;

            heading = GetCSValue(m.__Heading);
            textResultValue = m.__TextResultValue;
            textCode = GetCVValue(m.__TextCode);
            // The same TextCode supplies both the code value and, through GetCVKodeverk, its code
            // system.
            textCodeKodeverk = GetCVKodeverk(m.__TextCode);
            return true;
        }

        public override void GetCollectedSample(out DateTime? collectedDate, out string collectorComment, out string logistics)
        {
            CollectedSample current = GetTarget<CollectedSample>();

            collectedDate = GetTSValue(current.__CollectedDate);
            collectorComment = current.__CollectorComment;
            logistics = current.__Logistics;
        }

        public override bool GetCollectedStudyProduct(out string type, out DateTime? producedDate, out string refRelatedProd)
        {
            refRelatedProd = null;
            producedDate = null;
            type = null;

            // Read from the current AnalysedSubject. Returns false with all outputs null when it
            // has no CollectedStudyProduct.
            AnalysedSubject current = GetTarget<AnalysedSubject>();

            CollectedStudyProduct clStProd = current.__CollectedStudyProduct;
            if (clStProd == null) return false;
            type = clStProd.__Type;
            producedDate = GetTSValue(clStProd.__ProducedDate); 
            refRelatedProd = clStProd.__RefRelatedProd;
            return true;
        }

        public override bool GetNextCollectorCommentCoded(out string codedComment)
        {
            codedComment = null;
            // Iterates the coded collector comments of the current CollectedSample; only each
            // code's value is returned, not its code system.
            CollectedSample current = GetTarget<CollectedSample>();
            IEnumerator enumerator = current.CollectorCommentCodedEnumerator;
            CV cv = GetNext<CV>(current.CollectorCommentCodedCollection, ref enumerator);
            if (cv == null) return false;
            codedComment = GetCVValue(cv);
            return true;
        }

        public override void GetResultItem(out string servType, out DateTime? invDate, out string comment, out string devResultInd, out string idResultItem, out string refIdResultItem, out string statusInvestigation, out DateTime? statusChangeDate, out DateTime? descrDate,
            out DateTime? counterSignDate, out DateTime? medicalValidationDate, out string accredited, out bool isTextResult, out bool isInterval, out bool isDateResult, out bool isNumResult)
        {
            // The four is* flags report which result form the ResultItem carries. The value itself
            // is read with GetTextResult, GetNumResult and the like.
            ResultItem current = GetTarget<ResultItem>();

            servType = GetCSValue(current.__ServType);
            invDate = GetTSValue(current.__InvDate);
            comment = current.__Comment;
            devResultInd = GetCSValue(current.__DevResultInd);
            idResultItem = current.__IdResultItem;
            refIdResultItem = current.__RefIdResultItem;
            statusInvestigation = GetCSValue(current.__StatusInvestigation);
            statusChangeDate = GetTSValue(current.__StatusChangeDate);
            descrDate = GetTSValue(current.__DescrDate);
            counterSignDate = GetTSValue(current.__CounterSignDate);
            medicalValidationDate = GetTSValue(current.__MedicalValidationDate);
            accredited = GetBLValue(current.__Accredited);
            isTextResult = !(current.__TextResult == null);
            isInterval = !(current.__Interval == null);
            isDateResult = !(current.__DateResult == null);
            isNumResult = !(current.__NumResult == null);
        }

        public override void GetInvestigation(out string comment)
        {
            Investigation current = GetTarget<Investigation>();

            comment = current.__Comment;
        }

        public override bool GetNextId(out string id, out string idKodeverk, out string idDN)
        {
            id = null;
            idKodeverk = null;
            idDN = null;
            Investigation current = GetTarget<Investigation>();
            IEnumerator enumerator = current.IdEnumerator;
            // Each Investigation id is a code; besides its value and code system, its __DN text is
            // copied as is into idDN.
            CV cv = GetNext<CV>(current.IdCollection, ref enumerator);
            if (cv == null) return false;
            id = GetCVValue(cv);
            idKodeverk = GetCVKodeverk(cv);
            idDN = cv.__DN;
            return true;
        }

        public override bool GetNextSpec(out string spec)
        {
            spec = null;
            Investigation current = GetTarget<Investigation>();
            IEnumerator enumerator = current.SpecEnumerator;
            CV cv = GetNext<CV>(current.SpecCollection, ref enumerator);
            if (cv == null) return false;
            spec = GetCVValue(cv);
            return true;
        }

        /// <summary>
        /// Returns false with all outputs null when the current ResultItem has no NumResult.
        /// Otherwise GetPQValue splits the quantity into the value string and resultUnits.
        /// </summary>
        public override bool GetNumResult(out string arithmeticComp, out string resultValue, out string resultUnits)
        {
            resultUnits = null;
            resultValue = null;
            arithmeticComp = null;
            ResultItem current = GetTarget<ResultItem>();
            NumResult numResult = current.__NumResult;
            if (numResult == null) return false;
            arithmeticComp = GetCSValue(numResult.__ArithmeticComp);
            resultValue = GetPQValue(numResult.__NumResultValue, out resultUnits);
            return true;
        }

        public override bool GetNextRefInterval(out string descr)
        {
            descr = null;
            ResultItem current = GetTarget<ResultItem>();
            IEnumerator enumerator = current.RefIntervalEnumerator;
            // Only the Descr text of each reference interval is exposed.
            RefInterval interval = GetNext<RefInterval>(current.RefIntervalCollection, ref enumerator);
            if (interval == null) return false;
            descr = interval.__Descr;

            return true;
        }

        public override void GetTextResult(out string heading, out string unit)
        {
            TextResult current = GetTarget<TextResult>();

            heading = GetCSValue(current.__Heading);

            unit = current.__Unit;
        }

        public override bool GetNextTextCode(out string textCode)
        {
            textCode = null;
            TextResult current = GetTarget<TextResult>();
            IEnumerator enumerator = current.TextCodeEnumerator;
            CV cv = GetNext<CV>(current.TextCodeCollection, ref enumerator);
            if (cv == null) return false;
            textCode = GetCVValue(cv);
            return true;
        }

        /// <summary>
        /// TextResultValue holds either an array of values or a single object. An array is iterated
        /// through GetNext like any other collection. A single value is handed out once and then
        /// false, using the lastTextResultValueReturned toggle.
        /// </summary>
        public override bool GetNextTextResultValue(out string textResultValue)
        {
            textResultValue = null;
            TextResult current = GetTarget<TextResult>();
            // A missing value ends the iteration at once and leaves the toggle as it is.
            if (current.__TextResultValue == null)
                return false;

            object o = current.__TextResultValue;

            if (o.GetType().IsArray)
            {
                IEnumerator enumerator = current.TextResultValueEnumerator;
                object value = GetNext<object>((Array)current.TextResultValue, ref enumerator);
                if (value == null)
                    return false;
                // Array items may be XmlText nodes or other objects; GetObjectValue turns either
                // into a string.
                textResultValue = GetObjectValue(value);
                return true;
            }
            else
            {
                // Toggle trace: the first call returns the value and sets the flag. The second
                // call clears it and returns false, so a third call returns the value again.
                if (lastTextResultValueReturned)
                {
                    lastTextResultValueReturned = false;
                    return false;
                }
                else
                {
                    textResultValue = GetObjectValue(current.__TextResultValue);
                    lastTextResultValueReturned = true;
                    return true;
                }
            }
        }

        /// <summary>
        /// Toggle for the single-value case of GetNextTextResultValue. It is one field for the
        /// whole handler rather than one per TextResult, so moving to another TextResult mid-pass
        /// carries the state over.
        /// </summary>
        private bool lastTextResultValueReturned = false;

        /// <summary>
        /// Expects an HCP as current target. For an Inst it returns the first HCPerson with a
        /// non-empty name, leaving Inst and that person pushed. Otherwise it reads the HCProf. A
        /// missing Inst or HCProf throws MandatoryInformationMissingException.
        /// </summary>
        public override void GetPerson(out string name, out string id, out string typeId)
        {
            name = null;
            id = null;
            typeId = null;

            string medSpeciality; bool isInst; bool isHCProf;

            GetHCP(out medSpeciality, out isInst, out isHCProf);

            if (isInst)
            {
                if (!TargetInst())
                    throw new Exceptions.MandatoryInformationMissingException("Inst");
                // Drain-then-read pattern: the empty loop runs the iteration until it reports
                // false, and the reading loop continues from there. GetNextAdditionalId shows this
                // pattern most plainly, since its end path resets to the first element.
                while (TargetNextHCPerson()) { }
                while (TargetNextHCPerson())
                {
                    // If no person has a non-empty name, the outputs keep what the last HCPerson
                    // gave; if there are no persons at all, they stay null.
                    GetHCPerson(out name, out id, out typeId);
                    if (!string.IsNullOrEmpty(name))
                        return;
                }
            }
            else
            {
                if (!TargetHCProf())
                    throw new Exceptions.MandatoryInformationMissingException("HCProf");
                string type;
                GetHCProf(out type, out name, out id, out typeId);
            }
        }


        public override MessageType MessageType
        {
            get { return MessageType.LABSVAR; }
        }

        public override MessageVersion MessageVersion
        {
            get { return MessageVersion.v14; }
        }

        public override string InternalMessageTypeId
        {
            get
            {
                // GetServReport re-roots the stack, so the position is saved first and restored
                // before the check. The first ServReport's MsgDescr, uppercased, is the internal
                // type: for example "clin" becomes "CLIN".
                SaveTargetStack(restorePoint);

                DateTime genDate;
                DateTime? apprDate;
                string servType, status, cancellationCode, ack, msgDescr, servProvId, comment;
                bool isPatient, isAnimal, isMaterial;
                GetServReport(out servType, out genDate, out apprDate, out status, out cancellationCode, out ack, out msgDescr, out servProvId, out comment, out isPatient, out isAnimal, out isMaterial);

                RestoreTargetStack(restorePoint);
                // An empty or missing MsgDescr throws MandatoryTagMissingException; this happens
                // after the restore, so the caller's position is kept.
                if (string.IsNullOrEmpty(msgDescr))
                    throw new Exceptions.MandatoryTagMissingException("ServReport.MsgDescr");
                else
                    return msgDescr.ToUpper();
            }
        }

        /// <summary>
        /// returns SVAR_KKL = klinisk kjemi (CLIN), SVAR_CYT = cytologi (CYTO), SVAR_HIST = histologi (HIST), SVAR_MBIO = mikrobiologi (MBIO), SVAR_RTG = radiologi (RTG)
        /// </summary>
        public override string ExternalMessageTypeId
        {
            get
            {
                // Matching is case-sensitive, but the input is already uppercased. Examples: "ng"
                // becomes "NG" and maps to SVAR_CYT; "MR" maps to SVAR_RTG. "B" and every unlisted
                // value map to SVAR_HIST.
                switch (InternalMessageTypeId)
                {
                    case "CLIN":
                        return "SVAR_KKL";
                    case "CYTO":
                        return "SVAR_CYT";
                    case "HIST":
                        return "SVAR_HIST";
                    case "MBIO":
                        return "SVAR_MBIO";
                    case "RTG":
                        return "SVAR_RTG";
                    case "NG":
                    case "CG":
                        return "SVAR_CYT";
                    case "B":
                        return "SVAR_HIST";
                    case "CT":
                    case "MA":
                    case "SCI":
                    case "UL":
                    case "MR":
                        return "SVAR_RTG";
                    default:
                        return "SVAR_HIST";
                }
            }
        }

        public override DateTime? DateOfBirth
        {
            get
            {
                DateTime? dateOfBirth, dateOfDeath;
                string basisForHealthServices, sex, name, idByServProvider, idByRequester, offId, typeOffId, relation;
                // Reads the first ServReport's Patient under a save/restore so the caller's target
                // is unchanged.
                SaveTargetStack(restorePoint);
                TargetServReport();
                TargetPatient();
                GetPatient(out basisForHealthServices, out sex, out dateOfBirth, out dateOfDeath, out name, out idByServProvider,
                    out idByRequester, out offId, out typeOffId, out relation);
                RestoreTargetStack(restorePoint);

                // The type test here is exactly "FNR" and case-sensitive, unlike Fodselsnummer.
                // Only then is the birth date derived from the id by Converter.ToDateOfBirth.
                // Otherwise the Patient's DateOfBirth element is returned, which may be null.
                if (typeOffId == "FNR" && !String.IsNullOrEmpty(offId))
                {
                    return Converter.ToDateOfBirth(offId);
                }
                else
                {
                    return dateOfBirth;
                }
            }
        }

        public override string Personnummer
        {
            // Drops the first six characters of Fodselsnummer. An 11-character number gives its
            // last 5 characters, a 12-character one its last 6, and null passes through.
            get { string fnr = Fodselsnummer; return fnr == null ? null : fnr.Substring(6); }
        }

        public override string Fodselsnummer
        {
            get
            {
                // A missing Patient throws MandatoryTagMissingException before the restore, so in
                // that case the stack is left at the ServReport.
                SaveTargetStack(restorePoint);
                TargetServReport();
                if (!TargetPatient())
                    throw new Exceptions.MandatoryTagMissingException("Patient");

                DateTime? dateOfBirth, dateOfDeath;
                string basisForHealthCare, sex, name, idByServProvider, idByRequester, offId, typeOffId, relation;
                GetPatient(out basisForHealthCare, out sex, out dateOfBirth, out dateOfDeath, out name, out idByServProvider,
                    out idByRequester, out offId, out typeOffId, out relation);
                RestoreTargetStack(restorePoint);

                // The id is normalised by Converter.CleanUpFodselsnummer before any length check,
                // so lengths below refer to the cleaned value.
                offId = Converter.CleanUpFodselsnummer(offId);

                // With an id but no type, length alone decides: 11 or 12 characters are returned
                // and anything else gives null. Both inner branches return, so the code below runs
                // only when this condition is false.
                if (offId != null && typeOffId == null)
                    // typeOffId is optional in labsvar-1.4 and not mentioned in requisitions, so special handling is required here:
                    if (offId.Length == 11 || offId.Length == 12)
                        return offId;
                    else
                        return null;

                // No type and no id also gives null.
                if (typeOffId == null)
                    return null;

                // The type is compared after ToUpper, so "fnr" counts as FNR.
                string typeOffIdToUpper = typeOffId.ToUpper();

                // FNR, DNR and HNR need exactly 11 characters and DUF exactly 12. For example,
                // type "DUF" with an 11-character id yields null, as does any other type.
                if (offId != null && ((offId.Length == 11 && (typeOffIdToUpper == "FNR" || typeOffIdToUpper == "DNR" || typeOffIdToUpper == "HNR")) 
                    || (typeOffIdToUpper == "DUF" && offId.Length == 12)))
                {
                    return offId;
                }
                else
                {
                    return null;
                }
            }
        }

        public override string MessageId
        {
            get
            {
                // GetLabsvar re-roots the stack, hence the save/restore; only msgId is kept from
                // its outputs.
                SaveTargetStack(restorePoint);
                DateTime genDate;
                string type, MigVersion, status, msgId;
                GetLabsvar(out type, out MigVersion, out MigVersion, out genDate, out msgId, out status);
                RestoreTargetStack(restorePoint);

                return msgId;
            }
        }

        public override string RefToParent { get { return null; } }

        public override string RefToConversation { get { return null; } }

        public override DateTime MessageDate
        {
            get
            {
                // Same save/restore as MessageId; the GenDate .Value in GetLabsvar throws
                // InvalidOperationException when no date is found.
                SaveTargetStack(restorePoint);
                DateTime genDate;
                string type, MigVersion, status, msgId;
                GetLabsvar(out type, out MigVersion, out MigVersion, out genDate, out msgId, out status);
                RestoreTargetStack(restorePoint);

                return genDate;
            }
        }

        /// <summary>
        /// Sender-side readers all start at the ServProvider's HCP. A missing HCP throws
        /// MandatoryTagMissingException before RestoreTargetStack runs.
        /// </summary>
        public override void SenderTopOrg(out string name, out string id, out string typeId)
        {
            SaveTargetStack(restorePoint);
            TargetServReport();
            TargetServProvider();
            if (!TargetHCP())
                throw new Exceptions.MandatoryTagMissingException("HCP");
            GetTopOrg(out name, out id, out typeId);
            RestoreTargetStack(restorePoint);
        }

        /// <summary>
        /// Gives the Inst name and the first Dept's name through GetOrgAndDept; both stay null when
        /// the HCP has no Inst.
        /// </summary>
        public override void SenderOrgAndDept(out string nameOrg, out string nameDept)
        {
            SaveTargetStack(restorePoint);
            TargetServReport();
            TargetServProvider();
            if (!TargetHCP())
                throw new Exceptions.MandatoryTagMissingException("HCP");
            GetOrgAndDept(out nameOrg, out nameDept);
            RestoreTargetStack(restorePoint);
        }

        /// <summary>
        /// orgInst is null when the ServProvider's HCP has no Inst.
        /// </summary>
        public override void SenderIds(out OrgInst orgInst)
        {
            SaveTargetStack(restorePoint);
            TargetServReport();
            TargetServProvider();
            if (!TargetHCP())
                throw new Exceptions.MandatoryTagMissingException("HCP");
            orgInst = GetAllOrgIdsFromHCP();
            RestoreTargetStack(restorePoint);
        }

        /// <summary>
        /// The person is found by GetPerson from the ServProvider's HCP.
        /// </summary>
        public override void SenderPerson(out string name, out string id, out string typeId)
        {
            SaveTargetStack(restorePoint);
            TargetServReport();
            TargetServProvider();
            if (!TargetHCP())
                throw new Exceptions.MandatoryTagMissingException("HCP");
            GetPerson(out name, out id, out typeId);
            RestoreTargetStack(restorePoint);
        }

        /// <summary>
        /// Receiver-side readers mirror the sender ones but start from the Requester's HCP.
        /// </summary>
        public override void ReceiverTopOrg(out string name, out string id, out string typeId)
        {
            SaveTargetStack(restorePoint);
            TargetServReport();
            TargetRequester();
            if (!TargetHCP())
                throw new Exceptions.MandatoryTagMissingException("HCP");
            GetTopOrg(out name, out id, out typeId);
            RestoreTargetStack(restorePoint);
        }

        /// <summary>
        /// idDept is the first Dept's HER-typed id, taken from its own Id/TypeId pair or else from
        /// its AdditionalIds.
        /// </summary>
        public override void ReceiverOrgAndDeptWithHER(out string nameOrg, out string nameDept, out string idDept)
        {
            SaveTargetStack(restorePoint);
            TargetServReport();
            TargetRequester();
            if (!TargetHCP())
                throw new Exceptions.MandatoryTagMissingException("HCP");
            GetOrgAndDeptWithHER(out nameOrg, out nameDept, out idDept);
            RestoreTargetStack(restorePoint);
        }

        /// <summary>
        /// orgInst comes from the Requester's HCP, and others gets one entry per CopyDest. A
        /// CopyDest without an HCP throws MandatoryTagMissingException. One whose HCP has no Inst
        /// adds a null entry, because GetAllOrgIdsFromHCP returns null for it.
        /// </summary>
        public override void RecipientIds(out OrgInst orgInst, out List<OrgInst> others)
        {
            SaveTargetStack(restorePoint);
            TargetServReport();
            TargetRequester();
            if (!TargetHCP())
                throw new Exceptions.MandatoryTagMissingException("HCP");
            orgInst = GetAllOrgIdsFromHCP();
            others = new List<OrgInst>();
            // Back to the ServReport level: the stack now sits below Requester, and
            // TargetNextCopyDest needs GetTarget<ServReport>() to succeed.
            TargetServReport();
            while (TargetNextCopyDest()) { }
            while (TargetNextCopyDest())
            {
                if (!TargetHCP())
                    throw new Exceptions.MandatoryTagMissingException("HCP");
                others.Add(GetAllOrgIdsFromHCP());
                // Each pass returns to the ServReport for the same reason before advancing to the
                // next CopyDest.
                TargetServReport();
            }
            RestoreTargetStack(restorePoint);
        }

        public override void ReceiverPerson(out string name, out string id, out string typeId)
        {
            SaveTargetStack(restorePoint);
            TargetServReport();
            TargetRequester();
            if (!TargetHCP())
                throw new Exceptions.MandatoryTagMissingException("HCP");
            GetPerson(out name, out id, out typeId);
            RestoreTargetStack(restorePoint);
        }

        public override bool Patient(out string name, out DateTime? birthDate)
        {
            // Gives the name and the DateOfBirth element as stored, not the id-derived value the
            // DateOfBirth property may return. It always returns true or throws when there is no
            // Patient.
            SaveTargetStack(restorePoint);
            TargetServReport();
            if (!TargetPatient())
                throw new Exceptions.MandatoryTagMissingException("Patient");
            string offId, typeOffId, idByServProvider, idByRequester, relation, sex;
            DateTime? deathDate;
            // The first and eighth outputs both write offId; GetPatient assigns OffId last, so
            // that value wins, and it is not returned.
            GetPatient(out offId, out sex, out birthDate, out deathDate, out name, out idByServProvider, out idByRequester, out offId, out typeOffId, out relation);
            RestoreTargetStack(restorePoint);
            return true;
        }
        
        public override bool TargetNextCopyDest()
        {
            // Leaves a CopyDest pushed by the previous call, so that GetTarget<ServReport>() finds
            // the ServReport before advancing over its CopyDest collection.
            StepOutIfCurrentTargetTypeOf<CopyDest>();
            ServReport current = GetTarget<ServReport>();
            IEnumerator enumerator = current.CopyDestEnumerator;
            return TargetNext(current.__CopyDestCollection, ref enumerator);
        }

        #endregion

        #region Helper methods

        /// <summary>
        /// Because the stack is cleared here, every caller of PushLabsvar, whether direct or
        /// through PushServReport, loses its current position unless it saved it.
        /// </summary>
        private XmlClasses.Labsvar_v14 PushLabsvar()
        {
            TargetStack.Clear();  // Start target-search from root of message
            if (_labsvar == null)
                throw new Exceptions.MandatoryTagMissingException("Message");
            TargetStack.Push(_labsvar);
            return _labsvar;
        }

        /// <summary>
        /// Only the first ServReport is ever targeted. A null or empty collection, or a null first
        /// entry, throws MandatoryTagMissingException after the stack has already been reset to the
        /// root.
        /// </summary>
        private ServReport PushServReport()
        {
            XmlClasses.Labsvar_v14 labsvar = PushLabsvar();
            if (labsvar.__ServReportCollection == null || labsvar.__ServReportCollection.Count == 0)
                throw new Exceptions.MandatoryTagMissingException("ServReport");
            if (labsvar.__ServReportCollection[0] == null)
                throw new Exceptions.MandatoryTagMissingException("ServReport");
            TargetStack.Push(labsvar.__ServReportCollection[0]);
            return labsvar.__ServReportCollection[0];
        }

        private static string GetObjectValue(object o)
        {
            // XmlText nodes give their text content; any other object goes through ToString.
            if (o is System.Xml.XmlText)
            {
                XmlText xmlText = (XmlText) o;
                return xmlText.Value;
            }
            else
            {
                return o.ToString();
            }
        }

        /// <summary>
        /// Support method
        /// </summary>
        /// <param name="name">INST </param>
        /// <param name="id"></param>
        /// <param name="typeId"></param>
        protected void GetTopOrg(out string name, out string id, out string typeId)
        {
            // Expects an HCP target; with no Inst, all three outputs stay null. Otherwise the
            // Inst's name, id and type are returned. If the Inst name is empty, the first Dept
            // with a non-empty name replaces all three; if no Dept has a name, the last Dept read
            // remains.
            name = null; id = null; typeId = null;
            string medSpeciality; bool isInst; bool isHCProf;
            GetHCP(out medSpeciality, out isInst, out isHCProf);
            if (!isInst) // dept is mandatory - but the name and id attributes are optional
                return;
            if (!TargetInst())
                throw new Exceptions.MandatoryInformationMissingException("Inst");
            GetInst(out name, out id, out typeId);
            if (string.IsNullOrEmpty(name))
            {
                while (TargetNextDept()) { }
                while (TargetNextDept())
                {
                    string type;
                    GetDept(out type, out name, out id, out typeId);
                    if (!string.IsNullOrEmpty(name))
                        return;
                }
            }
        }

        protected void GetOrgAndDept(out string nameOrg, out string nameDept)
        {
            // Reads the Inst name and only the first Dept's name. The id and type are fetched into
            // locals and discarded.
            nameOrg = null; nameDept = null;
            string id = null; string typeId = null;
            string medSpeciality; bool isInst; bool isHCProf;
            GetHCP(out medSpeciality, out isInst, out isHCProf);
            if (!isInst) // dept is mandatory - but the name and id attributes are optional
                return;
            if (!TargetInst())
                throw new Exceptions.MandatoryInformationMissingException("Inst");
            GetInst(out nameOrg, out id, out typeId);
            while (TargetNextDept()) { }
            // An if, not a while: only the first Dept after the drain is read.
            if (TargetNextDept())
            {
                string type;
                GetDept(out type, out nameDept, out id, out typeId);
            }
        }

        protected void GetOrgAndDeptWithHER(out string nameOrg, out string nameDept, out string idDept)
        {
            // Expects an HCP target; all outputs stay null when it has no Inst or no Dept.
            nameOrg = null; nameDept = null; idDept = null;
            string id = null; string typeId = null;
            string medSpeciality; bool isInst; bool isHCProf;
            GetHCP(out medSpeciality, out isInst, out isHCProf);
            if (!isInst) // dept is mandatory - but the name and id attributes are optional
                return;
            if (!TargetInst())
                throw new Exceptions.MandatoryInformationMissingException("Inst");
            GetInst(out nameOrg, out id, out typeId);
            while (TargetNextDept()) { }
            // select first organizational unit if any
            if (TargetNextDept())
            {
                string type;
                GetDept(out type, out nameDept, out id, out typeId);
                // A Dept whose own TypeId is "HER" gives idDept directly. Otherwise the first
                // AdditionalId of type "HER" wins: for example, (T1,"5"),(HER,"77") gives "77".
                // With no match, idDept stays null.
                if (typeId == "HER")
                    idDept = id;
                else
                {
                    while (GetNextAdditionalId(out id, out type)) { }
                    while (GetNextAdditionalId(out id, out type))
                        if (type == "HER") { idDept = id; return; }
                }
            }
        }


        /// <summary>
        /// Collects every identifier of the HCP's Inst and of each of its Depts into an OrgInst.
        /// Returns null when the HCP has no Inst.
        /// </summary>
        protected OrgInst GetAllOrgIdsFromHCP()
        {
            string type, id, typeId;
            string medSpeciality; bool isInst; bool isHCProf;

            GetHCP(out medSpeciality, out isInst, out isHCProf);

            if (!isInst)
                return null;

            if (!TargetInst())
                throw new Exceptions.MandatoryInformationMissingException("Inst");

            List<Identifier> identifierListOrg = new List<Identifier>();

            // GetInst's first output is the Inst name, so 'type' holds that name and becomes the
            // first argument of the OrgIdent.
            GetInst(out type, out id, out typeId);
            // Only pairs with both id and type non-null are kept. An Inst whose main id has no
            // type therefore contributes only its additional ids.
            if (id != null && typeId != null)
                identifierListOrg.Add(new Identifier(id, typeId));
            while (GetNextAdditionalId(out id, out typeId)) { }
            while (GetNextAdditionalId(out id, out typeId))
            {
                if (id != null && typeId != null)
                    identifierListOrg.Add(new Identifier(id, typeId));
            }

            OrgIdent orgIdent = new OrgIdent(type, identifierListOrg);

            // Filled only from Dept elements, one entry per Dept, even when that Dept's identifier
            // list is empty.
            List<OrgIdent> orgIdentListForDepartmentsAndPersons = new List<OrgIdent>();
            while (TargetNextDept()) { }
            while (TargetNextDept())
            {
                string name;
                GetDept(out type, out name, out id, out typeId);
                List<Identifier> identifierList = new List<Identifier>();
                if (id != null && typeId != null)
                    identifierList.Add(new Identifier(id, typeId));
                while (GetNextAdditionalId(out id, out typeId)) { }
                while (GetNextAdditionalId(out id, out typeId))
                {
                    if (id != null && typeId != null)
                        identifierList.Add(new Identifier(id, typeId));
                }
                orgIdentListForDepartmentsAndPersons.Add(new OrgIdent(name, identifierList));
            }

            return new OrgInst(orgIdent, orgIdentListForDepartmentsAndPersons);
        }

        /// <summary>
        /// Copies the current HCP into appRec in a fixed order. First comes the address. Then
        /// either the Inst with its additional ids, every Dept and every HCPerson (each with its
        /// own additional ids), or else the HCProf with its additional ids.
        /// </summary>
        private void SetHCP(IAppRecHandler appRec)
        {
            // Address
            if (this.TargetAddress())
            {
                string type, streetAdr, postalCode, city, county, country, cityDistr;
                GetAddress(out type, out streetAdr, out postalCode, out city, out county, out country, out cityDistr);
                // county and country are passed on, but cityDistr is not.
                appRec.AddAddress(type, streetAdr, postalCode, city, county, country);
                // Pops the Address so that TargetInst and TargetHCProf look at the HCP again.
                StepOut();
            }

            // Organization info
            if (TargetInst())
            {
                string name, id, typeId;
                GetInst(out name, out id, out typeId);
                // The Inst stays pushed after this branch; the SetAppRec* callers undo that with
                // RestoreTargetStack.
                appRec.AddInst(name, id, typeId);

                string typeAdd, idAdd;
                while (GetNextAdditionalId(out idAdd, out typeAdd)) { }
                while (GetNextAdditionalId(out idAdd, out typeAdd))
                {
                    appRec.AddAdditionalId(idAdd, typeAdd);
                }

                while (TargetNextDept()) { }
                while (TargetNextDept())
                {
                    string type, name2, id2, typeId2;
                    GetDept(out type, out name2, out id2, out typeId2);
                    appRec.AddDept(type, name2, id2, typeId2);

                    string typeAdd2, idAdd2;
                    while (GetNextAdditionalId(out idAdd2, out typeAdd2)) { }
                    while (GetNextAdditionalId(out idAdd2, out typeAdd2))
                    {
                        appRec.AddAdditionalId(idAdd2, typeAdd2);
                    }
                    // appRec.StepOut and StepOut are called together after each Dept and each
                    // HCPerson. The local StepOut brings the Inst back on top for the next
                    // TargetNextDept or TargetNextHCPerson.
                    appRec.StepOut();
                    StepOut();
                }
                while (TargetNextHCPerson()) { }
                while (TargetNextHCPerson())
                {
                    string name3, id3, typeId3;
                    GetHCPerson(out name3, out id3, out typeId3);
                    appRec.AddHCPerson(name3, id3, typeId3);

                    string typeAdd3, idAdd3;
                    while (GetNextAdditionalId(out idAdd3, out typeAdd3)) { }
                    while (GetNextAdditionalId(out idAdd3, out typeAdd3))
                    {
                        appRec.AddAdditionalId(idAdd3, typeAdd3);
                    }
                    appRec.StepOut();
                    StepOut();
                }
            }
            else if (TargetHCProf())
            {
                string name, id, typeId, type;
                GetHCProf(out type, out name, out id, out typeId);
                appRec.AddHCProf(type, name, id, typeId);

                string typeAdd, idAdd;
                while (GetNextAdditionalId(out idAdd, out typeAdd)) { }
                while (GetNextAdditionalId(out idAdd, out typeAdd))
                {
                    appRec.AddAdditionalId(idAdd, typeAdd);
                }
            }
        }

        /// <summary>
        /// Unlike the other Target methods, this re-roots the stack to the root and first
        /// ServReport instead of descending from the current target.
        /// </summary>
        public override void TargetServReport()
        {
            PushServReport();
        }

        public override void TargetServProvider()
        {
            // Expects the ServReport on top, as TargetServReport leaves it. Unlike TargetHCP and
            // similar methods, it returns nothing.
            ServReport current = GetTarget<ServReport>();

            PushTarget(current.__ServProvider);
        }

        public override void TargetRequester()
        {
            // Same as TargetServProvider but for the Requester element.
            ServReport current = GetTarget<ServReport>();

            PushTarget(current.__Requester);
        }

        public override bool TargetHCP()
        {
            // Works from any current target that implements IHCPParent, such as the ServProvider,
            // the Requester or a CopyDest in RecipientIds.
            IHCPParent currentTargetParent = GetTarget<IHCPParent>();
            return PushTarget(currentTargetParent.hcp);
        }

        public override bool TargetInst()
        {
            IInstParent currentObject = GetTarget<IInstParent>();
            return PushTarget(currentObject.inst);
        }

        public override bool TargetPatient()
        {
            IPatientParent currParent = GetTarget<IPatientParent>();
            return PushTarget(currParent.patient);
        }

        public override bool TargetNextDept()
        {
            // Pops a Dept left by the previous call so that the Dept's parent is current again. It
            // then advances over that parent's Dept collection.
            if (GetTargetType() == typeof(Dept))
                TargetStack.Pop();
            IDeptCollectionParent currentTargetParent = GetTarget<IDeptCollectionParent>();
            IEnumerator enumerator = currentTargetParent.DeptEnumerator;
            return TargetNext(currentTargetParent.DeptCollection, ref enumerator);
        }

        public override bool TargetNextHCPerson()
        {
            // Same pop-then-advance as TargetNextDept, over the HCPerson collection.
            if (GetTargetType() == typeof(HCPerson))
                TargetStack.Pop();
            IHCPersonCollectionParent currentTargetParent = GetTarget<IHCPersonCollectionParent>();
            IEnumerator enumerator = currentTargetParent.HCPersonEnumerator;
            return TargetNext(currentTargetParent.HCPersonCollection, ref enumerator);
        }

        public override bool TargetHCProf()
        {
            // Needs an HCP on top; SetHCP and GetPerson use the result to choose the HCProf path.
            HCP current = GetTarget<HCP>();

            return PushTarget(current.__HCProf);
        }

        public override bool TargetNextAnalysedSubject()
        {
            // Uses StepOut rather than a direct Pop to leave the previous AnalysedSubject before
            // advancing.
            if (GetTargetType() == typeof(AnalysedSubject))
                StepOut();

            IAnalysedSubjectCollectionParent currentTargetParent = GetTarget<IAnalysedSubjectCollectionParent>();
            IEnumerator enumerator = currentTargetParent.AnalysedSubjectEnumerator;
            return TargetNext(currentTargetParent.AnalysedSubjectCollection, ref enumerator);
        }

        public override bool TargetAnalysedSubject()
        {
            IAnalysedSubjectParent currentTargetParent = GetTarget<IAnalysedSubjectParent>();
            return PushTarget(currentTargetParent.analysedSubject);
        }

        public override bool TargetCollectedSample()
        {
            AnalysedSubject current = GetTarget<AnalysedSubject>();

            return PushTarget(current.__CollectedSample);
        }

        public override bool TargetNextResultItem()
        {
            // No step-out happens here: the current target must itself implement
            // IResultItemCollectionParent.
            IResultItemCollectionParent currentTargetParent = GetTarget<IResultItemCollectionParent>();
            IEnumerator enumerator = currentTargetParent.ResultItemEnumerator;
            return TargetNext(currentTargetParent.ResultItemCollection, ref enumerator);
        }

        public override bool TargetNextInvestigation()
        {
            // Leaves a previous Investigation so that the ResultItem is on top again before
            // advancing over its investigations.
            if (GetTargetType() == typeof(Investigation))
                StepOut();

            ResultItem current = GetTarget<ResultItem>();
            IEnumerator enumerator = current.InvestigationEnumerator;
            return TargetNext(current.InvestigationCollection, ref enumerator);
        }

        public override bool TargetTextResult()
        {
            ResultItem current = GetTarget<ResultItem>();

            return PushTarget(current.__TextResult);
        }

        public override bool TargetNextServReq()
        {
            // Leaves a previous ServReq and advances over the ServReport's ServReq collection.
            // GetServReq and GetNextComment both read the target that results.
            StepOutIfCurrentTargetTypeOf<ServReq>();
            ServReport current = GetTarget<ServReport>();
            IEnumerator enumerator = current.ServReqEnumerator;
            return TargetNext(current.ServReqCollection, ref enumerator);
        }

        public override void GetServReq(out string servType, out DateTime? issueDate, out string paymentCat, out string reqComment,
            out string ack, out string msgDescr, out string id)
        {
            // Needs a ServReq target. IssueDate stays nullable here, unlike in GetServReport.
            ServReq current = GetTarget<ServReq>();

            servType = GetCSValue(current.__ServType);
            issueDate = GetTSValue(current.__IssueDate);
            paymentCat = GetCSValue(current.__PaymentCat);
            reqComment = current.__ReqComment;
            ack = GetCSValue(current.__Ack);
            msgDescr = GetCSValue(current.__MsgDescr);
            id = current.__Id;
        }

        #endregion
    }
}
