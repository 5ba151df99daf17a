namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar
{
	using System;
	using System.IO;
	using System.Xml;
	using System.Xml.Schema;
	using System.Collections;
	using System.Collections.Generic;
	using SM = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
	using Common = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
	using Kith = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith;
	using AppRec = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec;
	using CGM = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.XmlClasses;
	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.Interfaces;
	using conv = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.Converter;

	/// <summary>
	/// Labsvar handler
	/// </summary>
	public class LabsvarHandler : MessageHandler, ILabsvarHandler, Kith.Interfaces.IKithMessage, Common.Interfaces.ICompleteMessage, Common.Interfaces.IMessage, AppRec.Interfaces.IAppRecSupport
	{
		/// <summary>
		/// Restore point text for this class
		/// </summary>
		private const string restorePoint = "LabsvarHandlerRestorePoint";

		private readonly CGM.Labsvar _labsvar;

		/// <summary>
		/// Default constructor
		/// </summary>
		public LabsvarHandler()
			: base()
		{
			_labsvar = new CGM.Labsvar();
			// A freshly built message gets the same starting state as a parsed one: the stack
			// holds only the root.
			PushLabsvar();
		}

		/// <summary>
		/// Constructor used for reading the XML string into classes
		/// </summary>
		/// <param name="xmlStream">XML Stream</param>
		/// <param name="verifySchema">Flag if VerifySchema should be called</param>
		public LabsvarHandler(Stream xmlStream, bool verifySchema)
			: base()
		{
			// The stream is deserialized here once, and the resulting object tree is the only copy
			// this handler reads and edits.
			_labsvar = DeserializeMessage<CGM.Labsvar>(xmlStream, verifySchema);
			// This leaves the target stack holding just the root, so the first Target call starts
			// from the top of the message.
			PushLabsvar();
		}

		/// <summary>
		/// Root node of message
		/// </summary>
		protected override object RootNode
		{
			get { return _labsvar; }
		}

		/// <summary>
		/// Returns the schema XmlSchemaSet
		/// </summary>
		protected override XmlSchemaSet SchemaSet
		{
			get
			{
				// A new set is built on each read, so the three schema versions are compiled again
				// every time validation asks for them.
				System.Xml.Schema.XmlSchemaSet xmlSchemaSet = new XmlSchemaSet();
				// Schema includes and imports are resolved through the resource resolver, so no
				// schema file is needed on disk.
				xmlSchemaSet.XmlResolver = new SM.Tools.XmlResourceResolver();
				xmlSchemaSet.Add(Namespaces.Labsvar_v11_2004_09_14.schema);
				xmlSchemaSet.Add(Namespaces.Labsvar_v12_2005_03_14.schema);
				xmlSchemaSet.Add(Namespaces.Labsvar_v13_2008_12_01.schema);
				return xmlSchemaSet;
			}
		}

		/// <summary>
		/// Namespace to serialize message to
		/// </summary>
		protected override string SerializeToNamespace
		{
			get { return "http://www.kith.no/xmlstds/labsvar/2008-12-01"; }
		}

		/// <summary>
		/// Returns the name of the XSLT for HTML conversions
		/// </summary>
		/// <returns>Name of XSLT</returns>
		protected override string XsltResourceName()
		{
			return "svarrapport_v1_3_2html.xsl";
		}

		/// <summary>
		/// Name of the schema to validate against
		/// </summary>
		protected override string SchemaLocation
		{
			get { return "svar-v13.xsd"; }
		}

		/// <summary>
		/// This methods creates the proper LabsvarHandler depending on the namespace of XML
		/// </summary>
		/// <param name="xmlMessage">Message as Stream</param>
		/// <param name="verifySchema">True to verify schema</param>
		/// <returns>LabsvarHandler or a subclass if possible</returns>
		public static LabsvarHandler CreateHandler(System.IO.Stream xmlMessage, bool verifySchema)
		{
			// The namespace is read before any deserializing, so only a 2012-02-15 labsvar message
			// gets the v1.4 handler; every other namespace falls through to this class.
			string messageNamespace = GetMessageNamespace(xmlMessage);

			// This must be an exact, case-sensitive match on the full namespace string.
			if (messageNamespace == "http://www.kith.no/xmlstds/labsvar/2012-02-15")
				return new SM.Messages.Labsvar_v14.Labsvar_v14Handler(xmlMessage, verifySchema);
			return new LabsvarHandler(xmlMessage, verifySchema);
		}

		/// <summary>
		/// Gets the document information from the XML message
		/// </summary>
		/// <param name="basisForHealthServices">Base for health care</param>
		/// <param name="sex">Gender</param>
		/// <param name="dateOfBirth">Date of birth</param>
		/// <param name="dateOfDeath">Date of death</param>
		/// <param name="name">Name of patient</param>
		/// <param name="idByServProvider">Id by provider</param>
		/// <param name="idByRequester">Id by requester</param>
		/// <param name="offId">Official id</param>
		/// <param name="typeOffId">Type of official id</param>
		/// <param name="relation">Relationship with patient</param>
		public virtual void GetPatient(out string basisForHealthServices, out string sex, out DateTime? dateOfBirth, out DateTime? dateOfDeath, out string name,
			out string idByServProvider, out string idByRequester, out string offId, out string typeOffId, out string relation)
		{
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

			// With no Patient targeted, every out value stays null and no error is raised.
			CGM.Patient patient = GetTarget<CGM.Patient>();
			if (patient == null)
				return;

			basisForHealthServices = Common.MessageHandlerTargetingBase.GetCSValue(patient.__BasisForHealthServices);
			sex = Common.MessageHandlerTargetingBase.GetCSValue(patient.__Sex);
			dateOfBirth = Common.MessageHandlerTargetingBase.GetTSValue(patient.__DateOfBirth);
			dateOfDeath = Common.MessageHandlerTargetingBase.GetTSValue(patient.__DateOfDeath);
			name = patient.__Name;
			idByServProvider = patient.__IdByServProvider;
			idByRequester = patient.__IdByRequester;
			offId = patient.__OffId;
			typeOffId = Common.MessageHandlerTargetingBase.GetCSValue(patient.__TypeOffId);
			relation = Common.MessageHandlerTargetingBase.GetCSValue(patient.__Relation);
		}

		/// <summary />
		/// Sets the appRec receiver
		/// <param name="appRec">AppRec creator</param>
		public virtual void SetAppRecReceiver(AppRec.Interfaces.IAppRecHandler appRec)
		{
			// The receiver of the AppRec is the lab, that is, ServProvider. The sender is the
			// requester, because the AppRec is sent back the opposite way to this message.
			SaveTargetStack(restorePoint);

			TargetServReport();
			TargetServProvider();
			TargetHCP();

			{
				string medSpeciality;
				bool isInst, isHCProf;
				// Only medSpeciality is used here. The two flags are discarded.
				GetHCP(out medSpeciality, out isInst, out isHCProf);
				appRec.AddReceiver(medSpeciality);

				SetHCP(appRec);
			}

			RestoreTargetStack(restorePoint);
		}

		/// <summary />
		/// Sets the appRec sender
		/// <param name="appRec">AppRec creator</param>
		public virtual void SetAppRecSender(AppRec.Interfaces.IAppRecHandler appRec)
		{
			SaveTargetStack(restorePoint);

			TargetServReport();
			TargetRequester();
			TargetHCP();

			{
				string medSpeciality;
				bool isInst, isHCProf;
				GetHCP(out medSpeciality, out isInst, out isHCProf);
				appRec.AddSender(medSpeciality);

				// When one of this organisation's idents appears among the copy destinations, that
				// copy destination's HCP is reported as the AppRec sender. Otherwise the
				// requester's HCP is used.
				if (!FindAndSetOtherReceiverFromMyOrganizationIdents(appRec))
					SetHCP(appRec);
			}

			RestoreTargetStack(restorePoint);
		}

		private bool FindAndSetOtherReceiverFromMyOrganizationIdents(AppRec.Interfaces.IAppRecHandler appRec)
		{
			// With no own idents configured, the requester's details are always used.
			if (MyOrganizationIdents == null)
				return false;

			CGM.CopyDest cd = null;
			foreach (OrganizationIdent myId in MyOrganizationIdents)
			{
				cd = FindIdentInOtherReceivers(myId);
				if (cd != null && cd.hcp != null)
				{
					// This pushes onto the current stack, and the RestoreTargetStack in the caller
					// pops it again.
					PushTarget(cd.hcp);
					SetHCP(appRec);
					return true;
				}
			}
			return false;
		}

		private CGM.CopyDest FindIdentInOtherReceivers(OrganizationIdent ident)
		{
			// Only the first ServReport's copy destinations are searched. Its collection is
			// indexed without a count check, so this relies on the message holding at least one
			// ServReport.
			if (_labsvar.__ServReportCollection[0].__CopyDestCollection == null)
				return null;
			foreach(CGM.CopyDest cd in _labsvar.__ServReportCollection[0].__CopyDestCollection)
			{
				if ((cd.hcp == null) || (cd.hcp.inst == null))
					continue;

				CGM.Inst org = cd.hcp.inst;
				// A copy destination matches when the Inst's own id and type equal the ident, or
				// when one of its additional ids does. The first match in document order wins.
				if ((ident.TypeId == Common.MessageHandlerTargetingBase.GetCSValue(org.__TypeId)) && (ident.IdentValue == org.__Id))
					return cd;

				CGM.AdditionalIdCollection ids = org.AdditionalIdCollection;				
				if (ids == null)
					continue;
				foreach (CGM.AdditionalId id in ids)
				{
					if ((ident.TypeId == Common.MessageHandlerTargetingBase.GetCSValue(id.__Type)) && (ident.IdentValue == id.__Id))
						return cd;
				}
			}
			return null;
		}

		/// <summary />
		/// Sets the appRec sender or receiver endpoint
		/// <param name="appRec">AppRec creator</param>
		public virtual void SetOriginalMsgId(AppRec.Interfaces.IAppRecHandler appRec)
		{
			appRec.AddOriginalMsgId(ExternalMessageTypeId, MessageDate, OriginalMsgId);
		}

		/// <summary />
		/// Used by SetOriginalMsgId to get the original message id
		/// <returns>Original message id</returns>
		public virtual string OriginalMsgId
		{
			get
			{
				if (_labsvar != null && _labsvar.__ServReportCollection != null)
				{
					foreach (object o in _labsvar.__ServReportCollection)
					{
						// This returns the first non-empty ServProvId across all ServReports. If
						// there is none, it falls back to the message's MsgId.
						CGM.ServReport sr = o as CGM.ServReport;
						if (sr != null && !string.IsNullOrEmpty(sr.__ServProvId))
							return sr.__ServProvId;
					}
				}
				return MessageId;
			}
		}

		/// <summary />
		/// Should a AppRec be created as a response to this message
		public virtual bool CreateAppRec
		{
			get { return true; }
		}

		/// <summary>
		/// Gets the labsvar information from the XML message
		/// </summary>
		/// <param name="type">Type name</param>
		/// <param name="MsgVersion">Message version</param>
		/// <param name="MIGversion">Message Implementation Guide version</param>
		/// <param name="genDate">Date created</param>
		/// <param name="msgId">Unique message id</param>
		/// <param name="status">Status code</param>
		public virtual void GetLabsvar(out string type, out string MsgVersion, out string MIGversion,
			out DateTime genDate, out string msgId, out string status)
		{
			CGM.Labsvar labsvar = PushLabsvar();
			type = Common.MessageHandlerTargetingBase.GetCSValue(labsvar.__Type);
			MsgVersion = labsvar.__MsgVersion;
			MIGversion = labsvar.__MIGversion;
			// Value throws InvalidOperationException when GenDate is absent, so MessageDate and
			// MessageId both require GenDate.
			genDate = (Common.MessageHandlerTargetingBase.GetTSValue(labsvar.__GenDate)).Value;
			msgId = labsvar.__MsgId;
			status = Common.MessageHandlerTargetingBase.GetCSValue(labsvar.__Status);
		}

		/// <summary>
		/// Gets the HCP information from the XML message
		/// </summary>
		/// <param name="medSpeciality">Medical specialty</param>
		/// <param name="isInst">If Institution is set</param>
		/// <param name="isHCProf">If a health professional is set</param>
		public virtual void GetHCP(out string medSpeciality, out bool isInst, out bool isHCProf)
		{
			isInst = false;
			isHCProf = false;
			CGM.HCP hcp = GetTarget<CGM.HCP>();
			// This assumes the current target is an HCP. A null from GetTarget would throw here.
			medSpeciality = Common.MessageHandlerTargetingBase.GetCVValue(hcp.__MedSpeciality);
			if (hcp.__Inst != null)
				isInst = true;
			if (hcp.__HCProf != null)
				isHCProf = true;
		}

		/// <summary>
		/// Gets the Inst element of the XML message
		/// </summary>
		/// <param name="name">Name of Institution</param>
		/// <param name="id">id of Institution</param>
		/// <param name="typeId">type of id</param>
		public virtual void GetInst(out string name, out string id, out string typeId)
		{
			CGM.Inst inst = GetTarget<CGM.Inst>();
			name = inst.__Name;
			id = inst.__Id;
			typeId = Common.MessageHandlerTargetingBase.GetCSValue(inst.__TypeId);
		}

		/// <summary>
		/// Gets the Dept element of the XML message
		/// </summary>
		/// <param name="type">Type of department</param>
		/// <param name="name">Name of department</param>
		/// <param name="id">Id of department</param>
		/// <param name="typeId">Type of id</param>
		public virtual void GetDept(out string type, out string name, out string id, out string typeId)
		{
			CGM.Dept dept = GetTarget<CGM.Dept>();
			type = Common.MessageHandlerTargetingBase.GetCSValue(dept.__Type);
			name = dept.__Name;
			id = dept.__Id;
			typeId = Common.MessageHandlerTargetingBase.GetCSValue(dept.__TypeId);
		}

		/// <summary>
		/// Gets each Additional Id found within HCPerson and Inst
		/// </summary>
		/// <param name="id">Id</param>
		/// <param name="type">Type of id</param>
		/// <returns>false if there are no more additional ids</returns>
		public virtual bool GetNextAdditionalId(out string id, out string type)
		{
			id = null;
			type = null;
			CGM.IAdditionalIdCollectionParent myTarget = GetTarget<CGM.IAdditionalIdCollectionParent>();
			IEnumerator enumerator = myTarget.AdditionalIdEnumerator;
			if (enumerator == null)
				return false;
			// At the end the enumerator is reset and false is returned, so the next call starts
			// again from the first additional id.
			if (!enumerator.MoveNext())
			{
				enumerator.Reset();
				return false;
			}

			// This cast throws if the collection holds anything other than AdditionalId.
			CGM.AdditionalId additionalId = (CGM.AdditionalId)enumerator.Current;

			if (additionalId !=  null)
			{
				id = additionalId.__Id;
				type = Common.MessageHandlerTargetingBase.GetCSValue(additionalId.__Type);
			}
			return true;
		}

		/// <summary>
		/// Gets the HCPerson information from the XML message
		/// </summary>
		/// <param name="name">Name</param>
		/// <param name="id">Id</param>
		/// <param name="typeId">Type of Id</param>
		public virtual void GetHCPerson(out string name, out string id, out string typeId)
		{
			CGM.HCPerson person = GetTarget<CGM.HCPerson>();
			name = person.__Name;
			id = person.__Id;
			typeId = Common.MessageHandlerTargetingBase.GetCSValue(person.__TypeId);
		}

		/// <summary>
		/// Gets the HCProf information from the XML message
		/// </summary>
		/// <param name="type">Type of profession</param>
		/// <param name="name">Name</param>
		/// <param name="id">Id</param>
		/// <param name="typeId">Type of Id</param>
		public virtual void GetHCProf(out string type, out string name, out string id, out string typeId)
		{
			CGM.HCProf person = GetTarget<CGM.HCProf>();
			type = Common.MessageHandlerTargetingBase.GetCSValue(person.__Type);
			name = person.__Name;
			id = person.__Id;
			typeId = Common.MessageHandlerTargetingBase.GetCSValue(person.__TypeId);
		}

		/// <summary>
		/// Changes the target to the Address element if exists.
		/// </summary>
		/// <returns>false if the target does not exist</returns>
		public virtual bool TargetAddress()
		{
			CGM.IAddressParent adrParent = GetTarget<CGM.IAddressParent>();
			// The push is reported as false when the parent has no Address, and in that case
			// nothing is pushed.
			return PushTarget(adrParent.Address);
		}

		/// <summary>
		/// Gets the address element of the XML message
		/// </summary>
		/// <param name="type">Type of address</param>
		/// <param name="streetAdr">Street address</param>
		/// <param name="postalCode">Postal code</param>
		/// <param name="city">City</param>
		/// <param name="county">County</param>
		/// <param name="country">Country</param>
		/// <param name="cityDistr">City district</param>
		public virtual void GetAddress(out string type, out string streetAdr, out string postalCode, out string city,
			out string county, out string country, out string cityDistr)
		{
			CGM.Address address = GetTarget<CGM.Address>();
			type = Common.MessageHandlerTargetingBase.GetCSValue(address.__Type);
			streetAdr = address.__StreetAdr;
			postalCode = address.__PostalCode;
			city = address.__City;
			county = Common.MessageHandlerTargetingBase.GetCSValue(address.__County);
			country = Common.MessageHandlerTargetingBase.GetCSValue(address.__Country);
			cityDistr = Common.MessageHandlerTargetingBase.GetCSValue(address.__CityDistr);
		}

		/// <summary>
		/// Gets each teleAddress found within the current target
		/// </summary>
		/// <param name="teleAddress">Telecom address</param>
		/// <returns>false if there are no more additional ids</returns>
		public virtual bool GetNextTeleAddress(out string teleAddress)
		{
			teleAddress = null;
			CGM.ITeleAddressCollectionParent myTarget = GetTarget<CGM.ITeleAddressCollectionParent>();
			IEnumerator enumerator = myTarget.TeleAddressEnumerator;
			if (enumerator == null)
				return false;
			if (!enumerator.MoveNext())
			{
				enumerator.Reset();
				return false;
			}

			Kith.XmlClasses.URL teleCom = (Kith.XmlClasses.URL)enumerator.Current;

			if (teleCom !=  null)
				teleAddress = teleCom.__V;

			return true;
		}

		/// <summary>
		/// Gets the ServReport element of the XML message
		/// </summary>
		/// <param name="servType">Type of investigation (Clin|Cyto)</param>
		/// <param name="issueDate">Issue date</param>
		/// <param name="apprDate">Date of approval of the clinical report</param>
		/// <param name="status">Status is only filled in for: New[answer]</param>
		/// <param name="cancellationCode">Cancellation code</param>
		/// <param name="ack">Acknowledgement: OK, Error, Ignore or Reference to a position</param>
		/// <param name="msgDescr">Message describtion</param>
		/// <param name="servProvId">Laboratory's ID for a given report</param>
		/// <param name="comment">Comment</param>
		/// <param name="isPatient">True if the owner of the report is the patient</param>
		/// <param name="isAnimal">True if the owner of the report is an animal</param>
		/// <param name="isMaterial">True if the analysed matieral is pathological material</param>
		public virtual void GetServReport(out string servType, out DateTime issueDate, out DateTime? apprDate,
			out string status, out string cancellationCode, out string ack, out string msgDescr, out string servProvId,
			out string comment, out bool isPatient, out bool isAnimal, out bool isMaterial)
		{
			// This resets the stack to root, then ServReport, so any target the caller had before
			// is lost.
			CGM.ServReport servReport = PushServReport();
			servType = Common.MessageHandlerTargetingBase.GetCSValue(servReport.__ServType);
			// IssueDate is required in the same way: a missing value throws here rather than
			// coming back as null.
			issueDate = (Common.MessageHandlerTargetingBase.GetTSValue(servReport.__IssueDate)).Value;
			apprDate = Common.MessageHandlerTargetingBase.GetTSValue(servReport.__ApprDate);
			status = Common.MessageHandlerTargetingBase.GetCSValue(servReport.__Status);
			cancellationCode = Common.MessageHandlerTargetingBase.GetCVValue(servReport.__CancellationCode);
			ack = Common.MessageHandlerTargetingBase.GetCSValue(servReport.__Ack);
			msgDescr = Common.MessageHandlerTargetingBase.GetCSValue(servReport.__MsgDescr);
			servProvId = servReport.__ServProvId;
			comment = servReport.__Comment;
			isPatient = (servReport.__Patient != null);
			isAnimal = (servReport.__Animal != null);
			isMaterial = (servReport.__Material != null);
		}

		/// <summary>
		/// Gets the AnalysedSubject element of the XML message
		/// </summary>
		/// <param name="servType">Type of investigation</param>
		/// <param name="type">Material type</param>
		/// <param name="typeCoded">Coded material type</param>
		/// <param name="idByRequester">Id used by requester</param>
		/// <param name="preservMaterial">The kind of performation received</param>
		/// <param name="comment">Comment</param>
		/// <param name="anatomicalOrigin">The origin of the material</param>
		/// <param name="number">Number of sub-samples</param>
		/// <param name="sampleCollInd">Sample collected indicator</param>
		/// <param name="sampleCollProc">Sample collect procedure</param>
		/// <param name="idByServProvider">Id used by laboratory</param>
		/// <param name="accredited">Accredited</param>
		public virtual void GetAnalysedSubject(out string servType, out string type, out string typeCoded,
			out string idByRequester, out string preservMaterial, out string comment, out string anatomicalOrigin,
			out string number, out string sampleCollInd, out string sampleCollProc, out string idByServProvider, out string accredited)
		{
			CGM.AnalysedSubject subject = GetTarget<CGM.AnalysedSubject>();
			servType = Common.MessageHandlerTargetingBase.GetCSValue(subject.__ServType);
			type = subject.__Type;
			typeCoded = Common.MessageHandlerTargetingBase.GetCVValue(subject.__TypeCoded);
			idByRequester = subject.__IdByRequester;
			preservMaterial = subject.__PreservMaterial;
			comment = subject.__Comment;
			anatomicalOrigin = subject.__AnatomicalOrigin;
			number = subject.__Number;
			sampleCollInd = Common.MessageHandlerTargetingBase.GetCSValue(subject.__SampleCollInd);
			sampleCollProc = Common.MessageHandlerTargetingBase.GetCVValue(subject.__SampleCollProc);
			idByServProvider = subject.__IdByServProvider;
			accredited = Common.MessageHandlerTargetingBase.GetBLValue(subject.__Accredited);
		}

		/// <summary>
		/// Gets each Comment found within the current target
		/// </summary>
		/// <param name="heading">Comment heading</param>
		/// <param name="textResultValue">Comment</param>
		/// <param name="textCode">Special code</param>
		/// <param name="textCodeKodeverk">Kodeverk from special code</param>
		public virtual bool GetNextComment(out string heading, out string textResultValue, out string textCode,
			out string textCodeKodeverk)
		{
			heading = null;
			textResultValue = null;
			textCode = null;
			textCodeKodeverk = null;
			CGM.ServReq servReq = GetTarget<CGM.ServReq>();
			IEnumerator enumerator = servReq.CommentEnumerator;
			// This advances the ServReq's own comment enumerator, so successive calls yield
			// successive comments until null.
			CGM.Comment comment = Common.MessageHandlerTargetingBase.GetNext<CGM.Comment>(servReq.CommentCollection, ref enumerator);
			if (comment == null)
				return false;
			heading = Common.MessageHandlerTargetingBase.GetCSValue(comment.__Heading);
			textResultValue = comment.__TextResultValue;
			textCode = Common.MessageHandlerTargetingBase.GetCVValue(comment.__TextCode);
			textCodeKodeverk = Common.MessageHandlerTargetingBase.GetCVKodeverk(comment.__TextCode);
			return true;
		}

		/// <summary>
		/// Gets the CollectedSample element of the XML message
		/// </summary>
		/// <param name="collectedDate">Date and time of the sampling event</param>
		/// <param name="collectorComment">Sample collect comment</param>
		/// <param name="logistics">Logistics for the delivery of material</param>
		public virtual void GetCollectedSample(out DateTime? collectedDate, out string collectorComment, out string logistics)
		{
			CGM.CollectedSample sample = GetTarget<CGM.CollectedSample>();
			collectedDate = Common.MessageHandlerTargetingBase.GetTSValue(sample.__CollectedDate);
			collectorComment = sample.__CollectorComment;
			logistics = sample.__Logistics;
		}

		/// <summary>
		/// Gets the CollectedStudyProduct element of the current target
		/// </summary>
		/// <param name="type">The type of the produced material</param>
		/// <param name="producedDate">Date and time for the production of the subject</param>
		/// <param name="refRelatedProd">A reference to a related production event</param>
		/// <returns>False if not exists</returns>
		public virtual bool GetCollectedStudyProduct(out string type, out DateTime? producedDate, out string refRelatedProd)
		{
			refRelatedProd = null;
			producedDate = null;
			type = null;
			CGM.AnalysedSubject myTarget = GetTarget<CGM.AnalysedSubject>();
			CGM.CollectedStudyProduct collectedStudyProduct = myTarget.__CollectedStudyProduct;
			if (collectedStudyProduct == null)
				return false;
			type = collectedStudyProduct.__Type;
			producedDate = Common.MessageHandlerTargetingBase.GetTSValue(collectedStudyProduct.__ProducedDate);
			refRelatedProd = collectedStudyProduct.__RefRelatedProd;
			return true;
		}

		/// <summary>
		/// Gets each CollectorCommentCoded found within the current target
		/// </summary>
		/// <param name="codedComment">Coded comment</param>
		/// <returns>false if there are no more coded comments</returns>
		public virtual bool GetNextCollectorCommentCoded(out string codedComment)
		{
			codedComment = null;
			CGM.CollectedSample myTarget = GetTarget<CGM.CollectedSample>();
			IEnumerator enumerator = myTarget.CollectorCommentCodedEnumerator;
			Kith.XmlClasses.CV cv = Common.MessageHandlerTargetingBase.GetNext<Kith.XmlClasses.CV>(myTarget.CollectorCommentCodedCollection, ref enumerator);
			if (cv == null)
				return false;
			codedComment = Common.MessageHandlerTargetingBase.GetCVValue(cv);
			return true;
		}

		/// <summary>
		/// Gets the ResultItem element of the current target
		/// </summary>
		/// <param name="servType">Type of investigation</param>
		/// <param name="invDate">The investigation date</param>
		/// <param name="comment">Comment</param>
		/// <param name="devResultInd">Indicates if the result is not according to the requested</param>
		/// <param name="idResultItem">Identifier of result item, as given by the laboratory</param>
		/// <param name="refIdResultItem">Identifier of a result item giving the information to be corrected</param>
		/// <param name="statusInvestigation">Code defining the investigation status</param>
		/// <param name="statusChangeDate">Indicates when the status changed</param>
		/// <param name="descrDate">Describtion date</param>
		/// <param name="counterSignDate">Counter Sign date</param>
		/// <param name="medicalValidationDate">Medical validation date</param>
		/// <param name="accredited">Accredited</param>
		/// <param name="isTextResult">True if the result is textual</param>
		/// <param name="isInterval">True if the result has an interval</param>
		/// <param name="isDateResult">True if the result was a date</param>
		/// <param name="isNumResult">True if the result is numerical</param>
		public virtual void GetResultItem(out string servType, out DateTime? invDate, out string comment,
			out string devResultInd, out string idResultItem, out string refIdResultItem, out string statusInvestigation,
			out DateTime? statusChangeDate, out DateTime? descrDate, out DateTime? counterSignDate, out DateTime? medicalValidationDate,
			out string accredited, out bool isTextResult, out bool isInterval, out bool isDateResult, out bool isNumResult)
		{
			CGM.ResultItem resultItem = GetTarget<CGM.ResultItem>();
			servType = Common.MessageHandlerTargetingBase.GetCSValue(resultItem.__ServType);
			invDate = Common.MessageHandlerTargetingBase.GetTSValue(resultItem.__InvDate);
			comment = resultItem.__Comment;
			devResultInd = Common.MessageHandlerTargetingBase.GetCSValue(resultItem.__DevResultInd);
			idResultItem = resultItem.__IdResultItem;
			refIdResultItem = resultItem.__RefIdResultItem;
			statusInvestigation = Common.MessageHandlerTargetingBase.GetCSValue(resultItem.__StatusInvestigation);
			statusChangeDate = Common.MessageHandlerTargetingBase.GetTSValue(resultItem.__StatusChangeDate);
			descrDate = Common.MessageHandlerTargetingBase.GetTSValue(resultItem.__DescrDate);
			counterSignDate = Common.MessageHandlerTargetingBase.GetTSValue(resultItem.__CounterSignDate);
			medicalValidationDate = Common.MessageHandlerTargetingBase.GetTSValue(resultItem.__MedicalValidationDate);
			accredited = Common.MessageHandlerTargetingBase.GetBLValue(resultItem.__Accredited);
			isTextResult = (resultItem.__TextResult != null);
			isInterval = (resultItem.__Interval != null);
			isDateResult = (resultItem.__DateResult != null);
			isNumResult = (resultItem.__NumResult != null);
			return;
		}

		/// <summary>
		/// Gets the Investigation element of the current target
		/// </summary>
		/// <param name="comment">Math comment</param>
		public virtual void GetInvestigation(out string comment)
		{
			CGM.Investigation inv = GetTarget<CGM.Investigation>();
			comment = inv.__Comment;
		}

		/// <summary>
		/// Gets each Id found within the current target
		/// </summary>
		/// <param name="id">Id</param>
		/// <param name="idKodeverk">Id's kodeverk</param>
		/// <param name="idDN">Id's displayname</param>
		/// <returns>false if there are no more Ids</returns>
		public virtual bool GetNextId(out string id, out string idKodeverk, out string idDN)
		{
			id = null;
			idKodeverk = null;
			idDN = null;
			CGM.Investigation myTarget = GetTarget<CGM.Investigation>();
			IEnumerator enumerator = myTarget.IdEnumerator;
			Kith.XmlClasses.CV cv = Common.MessageHandlerTargetingBase.GetNext<Kith.XmlClasses.CV>(myTarget.IdCollection, ref enumerator);
			if (cv == null)
				return false;
			id = Common.MessageHandlerTargetingBase.GetCVValue(cv);
			idKodeverk = Common.MessageHandlerTargetingBase.GetCVKodeverk(cv);
			idDN = cv.__DN;
			return true;
		}

		/// <summary>
		/// Gets each Spec found within the current target
		/// </summary>
		/// <param name="spec">Material specification</param>
		public virtual bool GetNextSpec(out string spec)
		{
			spec = null;
			CGM.Investigation myTarget = GetTarget<CGM.Investigation>();
			IEnumerator enumerator = myTarget.SpecEnumerator;
			Kith.XmlClasses.CV cv = Common.MessageHandlerTargetingBase.GetNext<Kith.XmlClasses.CV>(myTarget.SpecCollection, ref enumerator);
			if (cv == null)
				return false;
			spec = Common.MessageHandlerTargetingBase.GetCVValue(cv);
			return true;
		}

		/// <summary>
		/// Gets the NumResult element of the current target
		/// </summary>
		/// <param name="arithmeticComp">Arithmetic comparison</param>
		/// <param name="resultValue">Result value</param>
		/// <param name="resultUnits">Result units</param>
		public virtual bool GetNumResult(out string arithmeticComp, out string resultValue, out string resultUnits)
		{
			resultUnits = null;
			resultValue = null;
			arithmeticComp = null;
			CGM.ResultItem myTarget = GetTarget<CGM.ResultItem>();
			CGM.NumResult numResult = myTarget.__NumResult;
			if (numResult == null)
				return false;
			arithmeticComp = Common.MessageHandlerTargetingBase.GetCSValue(numResult.__ArithmeticComp);
			resultValue = Common.MessageHandlerTargetingBase.GetPQValue(numResult.__NumResultValue, out resultUnits);
			return true;
		}

		/// <summary>
		/// Gets each RefInterval found within the current target
		/// </summary>
		/// <param name="descr">Interval describtion</param>
		public virtual bool GetNextRefInterval(out string descr)
		{
			descr = null;
			CGM.ResultItem myTarget = GetTarget<CGM.ResultItem>();
			IEnumerator enumerator = myTarget.RefIntervalEnumerator;
			CGM.RefInterval refInterval = Common.MessageHandlerTargetingBase.GetNext<CGM.RefInterval>(myTarget.RefIntervalCollection, ref enumerator);
			if (refInterval == null)
				return false;
			descr = refInterval.__Descr;
			return true;
		}

		/// <summary>
		/// Gets the TextResult element of the current target
		/// </summary>
		/// <param name="heading">Heading</param>
		/// <param name="unit">Unit</param>
		public virtual void GetTextResult(out string heading, out string unit)
		{
			CGM.TextResult textResult = GetTarget<CGM.TextResult>();
			heading = Common.MessageHandlerTargetingBase.GetCSValue(textResult.__Heading);
			unit = textResult.__Unit;
		}

		/// <summary>
		/// Gets the TextCode element of the current target
		/// </summary>
		/// <param name="textCode">Text code</param>
		public virtual bool GetNextTextCode(out string textCode)
		{
			textCode = null;
			CGM.TextResult myTarget = GetTarget<CGM.TextResult>();
			IEnumerator enumerator = myTarget.TextCodeEnumerator;
			Kith.XmlClasses.CV cv = Common.MessageHandlerTargetingBase.GetNext<Kith.XmlClasses.CV>(myTarget.TextCodeCollection, ref enumerator);
			if (cv == null)
				return false;
			textCode = Common.MessageHandlerTargetingBase.GetCVValue(cv);
			return true;
		}

		/// <summary>
		/// Gets each TextResultValue found within the current target
		/// </summary>
		/// <param name="textResultValue">TextResultValue</param>
		public virtual bool GetNextTextResultValue(out string textResultValue)
		{
			textResultValue = null;
			CGM.TextResult tr = GetTarget<CGM.TextResult>();
			if (tr.__TextResultValue == null)
				return false;

			object o = tr.__TextResultValue;
			// A TextResultValue can hold several mixed-content nodes as an array or a single
			// object, and the two cases are walked in different ways.
			if (o.GetType().IsArray)
			{
				IEnumerator enumerator = tr.TextResultValueEnumerator;
				var tmp = Common.MessageHandlerTargetingBase.GetNext<object>((Array)tr.TextResultValue, ref enumerator);
				if (tmp == null)
					return false;
				textResultValue = GetObjectValue(tmp);
				return true;
			}
			else
			{
				// A TextResultValue that is not an array is a single value. This flag makes the
				// call return true once with that value, return false on the next call, and then
				// reset so a later loop can read the value again.
				if (lastTextResultValueReturned)
				{
					lastTextResultValueReturned = false;
					return false;
				}
				else
					textResultValue = GetObjectValue(tr.__TextResultValue);
			}

			lastTextResultValueReturned = true;

			return true;
		}

		/// <summary>
		/// This is shared by every TextResult on the handler. A loop that stops before it gets
		/// false leaves the flag set, and the next TextResult read then starts with false.
		/// </summary>
		private bool lastTextResultValueReturned;

		public virtual void GetPerson(out string name, out string id, out string typeId)
		{
			name = null;
			id = null;
			typeId = null;
			string medSpeciality;
			bool isInst, isHCProf;
			{
				// regardless if result is true or false
				GetHCP(out medSpeciality, out isInst, out isHCProf);
			}

			// The HCP.Inst[0] has the name value!
			// and there is no other way to determine
			// which HCPerson of several corresponds to
			// the Inst
			if (isInst)
				// set target to Inst
				if (!TargetInst())
				{
					throw new SM.Exceptions.MandatoryInformationMissingException("Inst");
				}
				else
				{
					while (TargetNextHCPerson()) ;
					while (TargetNextHCPerson())
					{
						// The first HCPerson with a non-empty name wins. If none has a name, the
						// out values hold the last person read, or null if there are none.
						GetHCPerson(out name, out id, out typeId);

						// name is a 'must have'
						// so take first receiver with name
						if (!string.IsNullOrEmpty(name))
							return;
					}
				}
			else
				// set target to HCProf
				if (!TargetHCProf())
			{
					throw new SM.Exceptions.MandatoryInformationMissingException("HCProf");
			}
				else
				{
					string hcprofType;
					GetHCProf(out hcprofType, out name, out id, out typeId);
				}
		}

		/// <summary>
		/// Gets Martking Message
		/// </summary>
		public virtual MessageType MessageType
		{
			get { return SM.MessageType.LABSVAR; }
		}

		/// <summary>
		/// Gets Markingv1-2 Message
		/// </summary>
		public virtual MessageVersion MessageVersion
		{
			get { return SM.MessageVersion.v12; }
		}

		/// <summary>
		/// Validation is done by serializing with the validation flag set, as in the sibling handlers.
		/// </summary>
		public void Validate()
		{
			SerializeMessage(true);
		}

		/// <summary>
		/// IntervenservReq, Typeangivelse av intervensjon(servicetype), ”KLIN”
		/// </summary>
		public virtual string InternalMessageTypeId
		{
			get
			{
				// The stack is saved and restored around this read, so a caller's current target
				// is left where it was when the call returns normally.
				SaveTargetStack(restorePoint);

				string type, status, cancellationCode, ack, msgDescr, servProvId, comment;
				DateTime issueDate;
				DateTime? apprDate;
				bool isPatient, isAnimal, isMaterial;
				GetServReport(out type, out issueDate, out apprDate, out status, out cancellationCode,
					out ack, out msgDescr, out servProvId, out comment,
					out isPatient, out isAnimal, out isMaterial);

				RestoreTargetStack(restorePoint);

				// A missing or empty MsgDescr is an error here, so ExternalMessageTypeId never
				// falls into its default case because of an empty value.
				if (string.IsNullOrEmpty(msgDescr))
					throw new SM.Exceptions.MandatoryTagMissingException("ServReport.MsgDescr");

				// This is upper-cased so that the switch in ExternalMessageTypeId matches whatever
				// case the sender used.
				return msgDescr.ToUpper();
			}
		}

		/// <summary>
		/// Gets message type id
		/// 	- CLIN			if ServReport/MsgDescr=CLIN
		/// 	- CYTO|CG|NG	if ServReport/MsgDescr=CYTO|CG|NG
		/// 	- HIST|B		if ServReport/MsgDescr=HIST|B
		/// 	- MBIO			if ServReport/MsgDescr=MBIO
		/// 	- RTG|CT|MA|SCI|UL|MR
		///				if ServReport/MsgDescr=RTG|CT|MA|SCI|UL|MR
		/// </summary>
		public virtual string ExternalMessageTypeId
		{
			get
			{
				switch (InternalMessageTypeId)
				{
					case "CLIN":
						return "SVAR_KKL";
					case "CYTO":
					case "CG":
					case "NG":
						return "SVAR_CYT";
					case "HIST":
					case "B":
						return "SVAR_HIST";
					case "MBIO":
						return "SVAR_MBIO";
					case "RTG":
					case "CT":
					case "MA":
					case "SCI":
					case "UL":
					case "MR":
						return "SVAR_RTG";
					// Any code not listed, for example "XYZ", is mapped to the histology code.
					default:
						return "SVAR_HIST";
				}
			}
		}

		/// <summary>
		/// Gets the Date of birth
		/// </summary>
		public virtual DateTime? DateOfBirth
		{
			get
			{
				SaveTargetStack(restorePoint);

				TargetServReport();
				TargetPatient();

				DateTime? dateOfBirth, dateOfDeath;
				string basisForHealthServices, sex, name, idByServProvider, idByRequester, offId, typeOffId, relation;
				GetPatient(out basisForHealthServices, out sex, out dateOfBirth, out dateOfDeath, out name, out idByServProvider, out idByRequester, out offId, out typeOffId, out relation);

				RestoreTargetStack(restorePoint);

				// For an FNR, the birth date is taken from the number itself rather than from
				// DateOfBirth, and only here is the comparison case-sensitive.
				if (typeOffId == "FNR" && !string.IsNullOrEmpty(offId))
				{
					DateTime? returnDateOfBirth = conv.ToDateOfBirth(offId);
					return returnDateOfBirth;
				}

				return dateOfBirth;
			}
		}

		/// <summary>
		/// Gets the Personnummer (old fnr)
		/// </summary>
		public virtual string Personnummer
		{
			get
			{
				string fnr = Fodselsnummer;
				if (fnr == null)
					return null;
				// This keeps everything after the first six characters. For example, an
				// 11-character number gives its last 5 characters.
				return fnr.Substring(6);
			}
		}

		/// <summary>
		/// Gets the Fods number (of Patient)
		/// </summary>
		public virtual string Fodselsnummer
		{
			get
			{
				SaveTargetStack(restorePoint);

				TargetServReport();
				// Unlike DateOfBirth, this throws when the Patient element is missing.
				if (!TargetPatient())
					throw new SM.Exceptions.MandatoryTagMissingException("Patient");

				DateTime? dateOfBirth, dateOfDeath;
				string basisForHealthServices, sex, name, idByServProvider, idByRequester, offId, typeOffId, relation;
				GetPatient(out basisForHealthServices, out sex, out dateOfBirth, out dateOfDeath, out name, out idByServProvider, out idByRequester, out offId, out typeOffId, out relation);

				RestoreTargetStack(restorePoint);

				offId = SM.Tools.Converter.CleanUpFodselsnummer(offId);

				// ordinary fnr given in offid
				if (offId != null && typeOffId == null)
				{
					// With no type given, a cleaned value of 11 or 12 characters is taken as the
					// number as it stands.
					if (offId.Length == 11 || offId.Length == 12)
						return offId;
				}
				else
				{
					// The type is compared without regard to case, so "fnr" and "FNR" are treated
					// alike.
					string upperTypeOffId = typeOffId == null ? null : typeOffId.ToUpper();

					// For DNR and HNR, only an 11-character value is accepted, and for DUF only a
					// 12-character value. Any other type, or any other length, gives null.
					if (offId != null && ((offId.Length == 11 && (upperTypeOffId == "FNR" || upperTypeOffId == "DNR" || upperTypeOffId == "HNR")) || (upperTypeOffId == "DUF" && offId.Length == 12)))
						return offId;
				}
				return null;
			}
		}

		/// <summary>
		/// Gets the message id.
		/// </summary>
		public virtual string MessageId
		{
			get
			{
				SaveTargetStack(restorePoint);
				DateTime genDate;
				string _1, _2, _3, msgId, _5;
				// Only msgId is used. The discarded values are still read, so a missing GenDate
				// also makes this throw.
				GetLabsvar(out _1, out _2, out _3, out genDate, out msgId, out _5);
				RestoreTargetStack(restorePoint);
				return msgId;
			}
		}

		/// <summary>
		/// Gets the ref to the parent
		/// </summary>
		public virtual string RefToParent
		{
			get { return null; }
		}

		/// <summary>
		/// Gets the conversation id
		/// </summary>
		public virtual string RefToConversation
		{
			get { return null; }
		}

		/// <summary>
		/// Gets the message date.
		/// </summary>
		public virtual DateTime MessageDate
		{
			get
			{
				SaveTargetStack(restorePoint);
				DateTime genDate;
				string _1, _2, _3, _4, _5;
				GetLabsvar(out _1, out _2, out _3, out genDate, out _4, out _5);
				RestoreTargetStack(restorePoint);
				return genDate;
			}
		}

		/// <summary>
		/// Gets the top organization information of the sender
		/// </summary>
		/// <param name="name">The name of the organization</param>
		/// <param name="id">The id value of the organization</param>
		/// <param name="typeId">The id type of the organization</param>
		public virtual void SenderTopOrg(out string name, out string id, out string typeId)
		{
			SaveTargetStack(restorePoint);

			TargetServReport();
			TargetServProvider();

			if (!TargetHCP())
				throw new SM.Exceptions.MandatoryTagMissingException("HCP");

			GetTopOrg(out name, out id, out typeId);

			RestoreTargetStack(restorePoint);
		}

		/// <summary>
		/// Gets the organization and department information of the sender
		/// </summary>
		/// <param name="nameOrg">The name of the organization</param>
		/// <param name="nameDept">The name of the department</param>
		public virtual void SenderOrgAndDept(out string nameOrg, out string nameDept)
		{
			SaveTargetStack(restorePoint);

			TargetServReport();
			TargetServProvider();

			if (!TargetHCP())
				throw new SM.Exceptions.MandatoryTagMissingException("HCP");

			GetOrgAndDept(out nameOrg, out nameDept);

			RestoreTargetStack(restorePoint);
		}

		/// <summary>
		/// Gets all the ids of the sender.
		/// </summary>
		/// <param name="orgInst">Historical junk, see remarks in OrgInst</param>
		public virtual void SenderIds(out Kith.Interfaces.OrgInst orgInst)
		{
			SaveTargetStack(restorePoint);

			TargetServReport();
			TargetServProvider();

			if (!TargetHCP())
				throw new SM.Exceptions.MandatoryTagMissingException("HCP");

			orgInst = GetAllOrgIdsFromHCP();

			RestoreTargetStack(restorePoint);
		}

		/// <summary>
		/// Gets the person of the sender.
		/// </summary>
		/// <param name="name">The name of the person</param>
		/// <param name="id">The Id value of the person</param>
		/// <param name="typeId">The type of the Id value</param>
		public virtual void SenderPerson(out string name, out string id, out string typeId)
		{
			SaveTargetStack(restorePoint);

			TargetServReport();
			TargetServProvider();

			if (!TargetHCP())
				throw new SM.Exceptions.MandatoryTagMissingException("HCP");

			GetPerson(out name, out id, out typeId);

			RestoreTargetStack(restorePoint);
		}

		/// <summary>
		/// Gets the top organization information of the receiver (primary receiver only)
		/// </summary>
		/// <param name="name">The name of the organization</param>
		/// <param name="id">The id value of the organization</param>
		/// <param name="typeId">The id type of the organization</param>
		public virtual void ReceiverTopOrg(out string name, out string id, out string typeId)
		{
			SaveTargetStack(restorePoint);

			TargetServReport();
			TargetRequester();

			if (!TargetHCP())
				throw new SM.Exceptions.MandatoryTagMissingException("HCP");

			GetTopOrg(out name, out id, out typeId);

			RestoreTargetStack(restorePoint);
		}

		/// <summary>
		/// Gets the organization and department information of the receiver (primary receiver only)
		/// </summary>
		/// <param name="nameOrg">The name of the organization</param>
		/// <param name="nameDept">The name of the department</param>
		public virtual void ReceiverOrgAndDeptWithHER(out string nameOrg, out string nameDept, out string idDept)
		{
			SaveTargetStack(restorePoint);

			TargetServReport();
			TargetRequester();

			if (!TargetHCP())
				throw new SM.Exceptions.MandatoryTagMissingException("HCP");

			GetOrgAndDeptWithHER(out nameOrg, out nameDept, out idDept);

			RestoreTargetStack(restorePoint);
		}

		/// <summary>
		/// Gets all ids of the primary and other recipients.
		/// </summary>
		/// <param name="orgInst">Ids from primary recipient</param>
		/// <param name="others">Ids from other recipients</param>
		public virtual void RecipientIds(out Kith.Interfaces.OrgInst orgInst, out List<Kith.Interfaces.OrgInst> others)
		{
			SaveTargetStack(restorePoint);

			TargetServReport();
			TargetRequester();

			if (!TargetHCP())
				throw new SM.Exceptions.MandatoryTagMissingException("HCP");

			orgInst = GetAllOrgIdsFromHCP();
			others = new List<Kith.Interfaces.OrgInst>();

			// This re-targets ServReport each time because the body leaves the stack deep inside a
			// CopyDest's HCP. Resetting lets TargetNextCopyDest find the ServReport again.
			TargetServReport();
			while (TargetNextCopyDest()) ;
			while (TargetNextCopyDest())
			{
				// Every copy destination must carry an HCP. One without it makes the whole call
				// throw.
				if (!TargetHCP())
					throw new SM.Exceptions.MandatoryTagMissingException("HCP");

				others.Add(GetAllOrgIdsFromHCP());

				TargetServReport();
			}

			RestoreTargetStack(restorePoint);
		}

		/// <summary>
		/// Gets the person of the receiver (primary receiver only).
		/// </summary>
		/// <param name="name">The name of the person</param>
		/// <param name="id">The Id value of the person</param>
		/// <param name="typeId">The type of the Id value</param>
		public virtual void ReceiverPerson(out string name, out string id, out string typeId)
		{
			SaveTargetStack(restorePoint);

			TargetServReport();
			TargetRequester();

			if (!TargetHCP())
				throw new SM.Exceptions.MandatoryTagMissingException("HCP");

			GetPerson(out name, out id, out typeId);

			RestoreTargetStack(restorePoint);
		}

		/// <summary>
		/// Gets the patient of the message
		/// </summary>
		/// <param name="name">The name of the patient</param>
		/// <param name="birthDate">The birth date of the patient</param>
		public virtual bool Patient(out string name, out DateTime? birthDate)
		{
			SaveTargetStack(restorePoint);

			TargetServReport();
			// This always returns true. A missing Patient throws instead of returning false.
			if (!TargetPatient())
				throw new SM.Exceptions.MandatoryTagMissingException("Patient");

			DateTime? dateOfBirth, dateOfDeath;
			string basisForHealthServices, sex, idByServProvider, idByRequester, offId, typeOffId, relation;
			GetPatient(out basisForHealthServices, out sex, out birthDate, out dateOfDeath, out name, out idByServProvider, out idByRequester, out offId, out typeOffId, out relation);

			RestoreTargetStack(restorePoint);
			return true;
		}

		/// <summary>
		/// Changes the target to the next copyDest element of the XML message.
		/// </summary>
		/// <returns>false if the last+1 copyDest have been targetted</returns>
		public virtual bool TargetNextCopyDest()
		{
			// Moving from one CopyDest to the next first steps out of the current one, so
			// ServReport is the target when the enumerator advances.
			StepOutIfCurrentTargetTypeOf<CGM.CopyDest>();
			CGM.ServReport serv = GetTarget<CGM.ServReport>();
			IEnumerator enumerator = serv.CopyDestEnumerator;
			return TargetNext(serv.__CopyDestCollection, ref enumerator);
		}

		/// <summary>
		/// Push the Labsvar target.
		/// Clears the target stack.
		/// </summary>
		/// <returns>Labsvar</returns>
		private CGM.Labsvar PushLabsvar()
		{
			// can also be used as a 'reset'
			TargetStack.Clear();

			// The null check comes after Clear, so the stack is already empty when this throws.
			if (_labsvar == null)
				throw new SM.Exceptions.MandatoryTagMissingException("Message");
			TargetStack.Push(_labsvar);
			return _labsvar;
		}

		/// <summary>
		/// Pushes the ServReport target
		/// </summary>
		/// <returns>ServReport</returns>
		private CGM.ServReport PushServReport()
		{
			// Every ServReport access goes through the first element only. Any further ServReports
			// in the collection are not reached through targeting.
			CGM.Labsvar labsvar = PushLabsvar();

			if (labsvar.__ServReportCollection == null || labsvar.__ServReportCollection.Count == 0)
				throw new Exceptions.MandatoryTagMissingException("ServReport");

			if (labsvar.__ServReportCollection[0] == null)
				throw new Exceptions.MandatoryTagMissingException("ServReport");

			TargetStack.Push(labsvar.__ServReportCollection[0]);
			return labsvar.__ServReportCollection[0];
		}

		/// <summary>
		/// Returns a string representation from a generic object
		/// </summary>
		/// <param name="o">generic object</param>
		/// <returns>string representation</returns>
		private static string GetObjectValue(object o)
		{
			// Mixed-content text comes back as XmlText nodes, whose ToString would not give the
			// text. The node's Value is used for those.
			if (o is XmlText)
			{
				XmlText xt = (XmlText)o;
				return xt.Value;
			}

			return o.ToString();
		}

		protected void GetTopOrg(out string name, out string id, out string typeId)
		{
			name = null;
			id = null;
			typeId = null;
			string medSpeciality;
			bool isInst;
			bool isHCProf;
			GetHCP(out medSpeciality, out isInst, out isHCProf);
			// An HCP with no Inst gives null for all three values, without any error.
			if (!isInst)
				return;

			if (!TargetInst())
				throw new SM.Exceptions.MandatoryInformationMissingException("Inst");

			GetInst(out name, out id, out typeId);
			// When the Inst has no name, the first department with a name supplies name, id and
			// type. If none has a name, the values of the last department remain.
			if (string.IsNullOrEmpty(name))
			{
				while (TargetNextDept()) ;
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
			nameOrg = null;
			nameDept = null;

			string id, typeId;
			id = null;
			typeId = null;
			string medSpeciality;
			bool isInst, isHCProf;
			GetHCP(out medSpeciality, out isInst, out isHCProf);
			if (!isInst)
				return;

			if (!TargetInst())
				throw new SM.Exceptions.MandatoryInformationMissingException("Inst");

			GetInst(out nameOrg, out id, out typeId);
			while (TargetNextDept()) ;
			if (TargetNextDept())
			{
				string type;
				GetDept(out type, out nameDept, out id, out typeId);
			}
		}

		protected void GetOrgAndDeptWithHER(out string nameOrg, out string nameDept, out string idDept)
		{
			nameOrg = null;
			nameDept = null;
			idDept = null;

			string id, typeId;
			id = null;
			typeId = null;
			string medSpeciality;
			bool isInst, isHCProf;
			GetHCP(out medSpeciality, out isInst, out isHCProf);
			if (!isInst)
				return;

			if (!TargetInst())
				throw new SM.Exceptions.MandatoryInformationMissingException("Inst");

			GetInst(out nameOrg, out id, out typeId);
			while (TargetNextDept()) ;
			if (TargetNextDept())
			{
				string type;
				GetDept(out type, out nameDept, out id, out typeId);
				// A department HER id is taken from the department's own id first, then from the
				// first additional id of type HER. Matching is case-sensitive.
				if (typeId == "HER")
				{
					idDept = id;
					return;
				}

				while (GetNextAdditionalId(out id, out typeId)) ;
				while (GetNextAdditionalId(out id, out typeId))
				{
					if (typeId == "HER")
					{
						idDept = id;
						return;
					}
				}
			}
		}

		protected Kith.Interfaces.OrgInst GetAllOrgIdsFromHCP()
		{
			string medSpeciality;
			bool isInst, isHCProf;
			GetHCP(out medSpeciality, out isInst, out isHCProf);
			// A health professional HCP, with no Inst, has no organisation ids and returns null.
			if (!isInst)
				return null;

			if (!TargetInst())
				throw new SM.Exceptions.MandatoryInformationMissingException("Inst");

			List<Kith.Interfaces.Identifier> ids = new List<Kith.Interfaces.Identifier>();
			string name;
			string id;
			string typeId;
			GetInst(out name, out id, out typeId);
			// An id is recorded only when both its value and type are present. Half-filled ids are
			// dropped.
			if (id != null && typeId != null)
				ids.Add(new Kith.Interfaces.Identifier(id, typeId));
			while (GetNextAdditionalId(out id, out typeId)) ;
			while (GetNextAdditionalId(out id, out typeId))
				if (id != null && typeId != null)
					ids.Add(new Kith.Interfaces.Identifier(id, typeId));
			Kith.Interfaces.OrgIdent orgIdent = new Kith.Interfaces.OrgIdent(name, ids);
			List<Kith.Interfaces.OrgIdent> others = new List<Kith.Interfaces.OrgIdent>();
			while (TargetNextDept()) ;
			while (TargetNextDept())
			{
				string type;
				GetDept(out type, out name, out id, out typeId);
				ids = new List<Kith.Interfaces.Identifier>();
				if (id != null && typeId != null)
					ids.Add(new Kith.Interfaces.Identifier(id, typeId));
				while (GetNextAdditionalId(out id, out typeId)) ;
				while (GetNextAdditionalId(out id, out typeId))
					if (id != null && typeId != null)
						ids.Add(new Kith.Interfaces.Identifier(id, typeId));
				// Each department becomes its own entry, even if none of its ids were kept.
				others.Add(new Kith.Interfaces.OrgIdent(name, ids));
			}
			return new Kith.Interfaces.OrgInst(orgIdent, others);
		}

		/// <summary>
		/// , this really needs to be primarly sample access methods, but for the time being
		/// this covers the tags not already in used for the MlmRef
		/// </summary>
		private void SetHCP(AppRec.Interfaces.IAppRecHandler appRec)
		{
			// Adress
			{
				// The address is read at the HCP level, and StepOut puts HCP back as the target
				// before Inst is looked up.
				if (TargetAddress())
				{
					string type, streetAdr, postalCode, city, county, country, cityDistr;
					GetAddress(out type, out streetAdr, out postalCode, out city, out county, out country, out cityDistr);
					appRec.AddAddress(type, streetAdr, postalCode, city, county, country);
					StepOut();
				}
			}

			// Inst
			if (TargetInst())
			{
				{
					string name, id, typeId;
					GetInst(out name, out id, out typeId);
					appRec.AddInst(name, id, typeId);
					{
						string anotherId, typeOfId;
						while (GetNextAdditionalId(out anotherId, out typeOfId)) ;
						while (GetNextAdditionalId(out anotherId, out typeOfId))
							appRec.AddAdditionalId(anotherId, typeOfId);
					}
					while (TargetNextDept()) ;
					while (TargetNextDept())
					{
						string type, name2, id2, typeId2;
						GetDept(out type, out name2, out id2, out typeId2);
						{
							appRec.AddDept(type, name2, id2, typeId2);
							{
								string anotherId, typeOfId;
								while (GetNextAdditionalId(out anotherId, out typeOfId)) ;
								while (GetNextAdditionalId(out anotherId, out typeOfId))
									appRec.AddAdditionalId(anotherId, typeOfId);
							}
							// Each AddDept or AddHCPerson opens a level in the AppRec builder, and
							// it has to be closed before the next sibling is added.
							appRec.StepOut(); // Dept
						}
						StepOut(); // Dept
					}
					while (TargetNextHCPerson()) ;
					while (TargetNextHCPerson())
					{
						string name2, id2, typeId2;
						GetHCPerson(out name2, out id2, out typeId2);
						appRec.AddHCPerson(name2, id2, typeId2);
						{
							string anotherId, typeOfId;
							while (GetNextAdditionalId(out anotherId, out typeOfId)) ;
							while (GetNextAdditionalId(out anotherId, out typeOfId))
								appRec.AddAdditionalId(anotherId, typeOfId);
						}
						appRec.StepOut(); // HCPerson
						StepOut();
					}
				}
			}
			else
				if (TargetHCProf())
			{
				string profType, name, id, typeId;
				GetHCProf(out profType, out name, out id, out typeId);
				appRec.AddHCProf(profType, name, id, typeId);
				{
					string anotherId, typeOfId;
					while (GetNextAdditionalId(out anotherId, out typeOfId)) ;
					while (GetNextAdditionalId(out anotherId, out typeOfId))
						appRec.AddAdditionalId(anotherId, typeOfId);
				}
			}
		}

		/// <summary />
		/// Changes target to top object
		public virtual void TargetServReport()
		{
			PushServReport();
		}

		/// <summary>
		/// Changes the target to the ServProvider element of the XML message
		/// </summary>
		public virtual void TargetServProvider()
		{
			CGM.ServReport servReport = GetTarget<CGM.ServReport>();
			PushTarget(servReport.__ServProvider);
		}

		/// <summary>
		/// Changes the target to the Requester element of the XML message
		/// </summary>
		public virtual void TargetRequester()
		{
			CGM.ServReport servReport = GetTarget<CGM.ServReport>();
			PushTarget(servReport.__Requester);
		}

		/// <summary>
		/// Changes the target to the HCP element of the XML message if exists.
		/// </summary>
		/// <returns>false if the target does not exist</returns>
		public virtual bool TargetHCP()
		{
			CGM.IHCPParent servReport = GetTarget<CGM.IHCPParent>();
			// This works for any parent that exposes an HCP, such as ServProvider, Requester or
			// CopyDest, through the shared interface.
			return PushTarget(servReport.hcp);
		}

		/// <summary>
		/// Changes the target to the Inst element of the XML message if exists.
		/// </summary>
		/// <returns>false if the target does not exist</returns>
		public virtual bool TargetInst()
		{
			CGM.IInstParent servReport = GetTarget<CGM.IInstParent>();
			return PushTarget(servReport.inst);
		}

		/// <summary>
		/// Changes the target to the Patient element of the XML message if exists.
		/// </summary>
		/// <returns>false if the target does not exist</returns>
		public virtual bool TargetPatient()
		{
			CGM.IPatientParent servReport = GetTarget<CGM.IPatientParent>();
			return PushTarget(servReport.patient);
		}

		/// <summary>
		/// Changes the target to the next Dept element of the XML message.
		/// </summary>
		/// <returns>false if the last+1 Dept have been targetted</returns>
		public virtual bool TargetNextDept()
		{
			// This pops the current Dept directly, so the parent is the target again before the
			// next Dept is fetched.
			if (GetTargetType() == typeof(CGM.Dept))
				TargetStack.Pop();
			CGM.IDeptCollectionParent deptParent = GetTarget<CGM.IDeptCollectionParent>();
			IEnumerator enumerator = deptParent.DeptEnumerator;
			return TargetNext(deptParent.DeptCollection, ref enumerator);
		}

		/// <summary>
		/// Changes the target to the next HCPerson element of the XML message.
		/// </summary>
		/// <returns>false if the last+1 HCPerson have been targetted</returns>
		public virtual bool TargetNextHCPerson()
		{
			if (GetTargetType() == typeof(CGM.HCPerson))
				TargetStack.Pop();
			CGM.IHCPersonCollectionParent hcperParent = GetTarget<CGM.IHCPersonCollectionParent>();
			IEnumerator enumerator = hcperParent.HCPersonEnumerator;
			return TargetNext(hcperParent.HCPersonCollection, ref enumerator);
		}

		/// <summary>
		/// Changes the target to the HCProf element of the XML message if exists.
		/// </summary>
		/// <returns>false if the target does not exist</returns>
		public virtual bool TargetHCProf()
		{
			CGM.HCP subject = GetTarget<CGM.HCP>();
			return PushTarget(subject.__HCProf);
		}

		/// <summary>
		/// Changes the target to the next AnalysedSubject element of the XML message.
		/// </summary>
		/// <returns>false if the last+1 AnalysedSubject have been targetted</returns>
		public virtual bool TargetNextAnalysedSubject()
		{
			// This steps out of the previous AnalysedSubject before moving to the next, just as
			// the Dept and HCPerson walks do.
			if (GetTargetType() == typeof(CGM.AnalysedSubject))
				StepOut();

			CGM.IAnalysedSubjectCollectionParent subject = GetTarget<CGM.IAnalysedSubjectCollectionParent>();
			IEnumerator enumerator = subject.AnalysedSubjectEnumerator;
			return TargetNext(subject.AnalysedSubjectCollection, ref enumerator);
		}

		/// <summary>
		/// Changes the target to the AnalysedSubject element of the XML message if exists.
		/// </summary>
		/// <returns>false if the target does not exist</returns>
		public virtual bool TargetAnalysedSubject()
		{
			CGM.IAnalysedSubjectParent sr = GetTarget<CGM.IAnalysedSubjectParent>();
			return PushTarget(sr.analysedSubject);
		}

		/// <summary>
		/// Changes the target to the CollectedSample element of the XML message if exists.
		/// </summary>
		/// <returns>false if the target does not exist</returns>
		public virtual bool TargetCollectedSample()
		{
			CGM.AnalysedSubject subject = GetTarget<CGM.AnalysedSubject>();
			return PushTarget(subject.__CollectedSample);
		}

		/// <summary>
		/// Changes the target to the next ResultItem element of the XML message.
		/// </summary>
		/// <returns>false if the last+1 ResultItem have been targetted</returns>
		public virtual bool TargetNextResultItem()
		{
			// Unlike the other TargetNext methods, this does not step out of a current ResultItem
			// first. Callers must be on the parent before each call.
			CGM.IResultItemCollectionParent subject = GetTarget<CGM.IResultItemCollectionParent>();
			IEnumerator enumerator = subject.ResultItemEnumerator;
			return TargetNext(subject.ResultItemCollection, ref enumerator);
		}

		/// <summary>
		/// Changes the target to the next Investigation element of the XML message.
		/// </summary>
		/// <returns>false if the last+1 Investigation have been targetted</returns>
		public virtual bool TargetNextInvestigation()
		{
			if (GetTargetType() == typeof(CGM.Investigation))
				StepOut();
			CGM.ResultItem subject = GetTarget<CGM.ResultItem>();
			IEnumerator enumerator = subject.InvestigationEnumerator;
			return TargetNext(subject.InvestigationCollection, ref enumerator);
		}

		/// <summary>
		/// Changes the target to the TextResult element of the XML message if exists.
		/// </summary>
		/// <returns>false if the target does not exist</returns>
		public virtual bool TargetTextResult()
		{
			CGM.ResultItem subject = GetTarget<CGM.ResultItem>();
			return PushTarget(subject.__TextResult);
		}

		/// <summary />
		/// Fix potential missing element tags
		public virtual void FixMissingTags()
		{
			FixAnalysedSubject();
		}

		/// <summary />
		/// Fixes any missing AnalysedSubject/@type values
		protected void FixAnalysedSubject()
		{
			// So that the following does not throw an exception we
			// need to check if the elements are not null
			if (_labsvar == null)
				return;
			if (_labsvar.__ServReportCollection == null)
				return;
			// Every ServReport is fixed here, not just the first, and null entries are skipped.
			foreach (CGM.ServReport sr in _labsvar.__ServReportCollection)
			{
				if (sr != null)
				{
					FixAnalysedSubject(sr.__Patient);
					FixAnalysedSubject(sr.__Material);
					FixAnalysedSubject(sr.__Animal);
				}
			}
		}

		/// <summary />
		/// Fixes any missing AnalysedSubject/@type values
		protected static void FixAnalysedSubject(CGM.Patient p)
		{
			if (p == null)
				return;

			if (p.__AnalysedSubjectCollection != null)
			{
				foreach (CGM.AnalysedSubject s in p.__AnalysedSubjectCollection)
					FixAnalysedSubject(s);
			}

			FixAnalysedSubject(p.__Patient);
		}

		/// <summary />
		/// Fixes any missing AnalysedSubject/@type values
		protected static void FixAnalysedSubject(CGM.Material m)
		{
			if (m == null)
				return;

			if (m.__AnalysedSubjectCollection != null)
			{
				foreach (CGM.AnalysedSubject s in m.__AnalysedSubjectCollection)
					FixAnalysedSubject(s);
			}

			FixAnalysedSubject(m.__Material);
		}

		/// <summary />
		/// Fixes any missing AnalysedSubject/@type values
		protected static void FixAnalysedSubject(CGM.Animal m)
		{
			if (m == null)
				return;

			if (m.__AnalysedSubjectCollection != null)
			{
				foreach (CGM.AnalysedSubject s in m.__AnalysedSubjectCollection)
					FixAnalysedSubject(s);
			}

			FixAnalysedSubject(m.__Animal);
		}

		/// <summary />
		/// Fixes any missing AnalysedSubject/@type values
		protected static void FixAnalysedSubject(CGM.AnalysedSubject a)
		{
			if (a == null)
				return;

			// Null Type and IdByServProvider become empty strings. This repeats down nested
			// AnalysedSubjects, and also down nested Patient, Material and Animal chains.
			if (a.__Type == null)
				a.__Type = "";

			if (a.__IdByServProvider == null)
				a.__IdByServProvider = "";

			FixAnalysedSubject(a.__AnalysedSubject);
		}

		/// <summary>
		/// Changes the target to the next ServReq element of the XML message.
		/// </summary>
		/// <returns>false if the last+1 ServReq have been targetted</returns>
		public virtual bool TargetNextServReq()
		{
			// If the current target is a ServReq that was stepped into, we need to step out to get to the next ServReq
			StepOutIfCurrentTargetTypeOf<CGM.ServReq>();

			CGM.ServReport serv = GetTarget<CGM.ServReport>();

			IEnumerator enumerator = serv.ServReqEnumerator;
			return TargetNext(serv.ServReqCollection, ref enumerator);
		}

		/// <summary>
		/// Gets the ServReq element of the XML message
		/// </summary>
		/// <param name="servType">Type of service</param>
		/// <param name="issueDate">Issue date</param>
		/// <param name="paymentCat">Payment catagory</param>
		/// <param name="reqComment">Request comment</param>
		/// <param name="ack">Acknowledgement</param>
		/// <param name="msgDescr">Message description</param>
		/// <param name="id">ServReq's id</param>
		public virtual void GetServReq(out string servType, out DateTime? issueDate, out string paymentCat,
			out string reqComment, out string ack, out string msgDescr, out string id)
		{
			CGM.ServReq sr = GetTarget<CGM.ServReq>();
			servType = Common.MessageHandlerTargetingBase.GetCSValue(sr.__ServType);
			issueDate = Common.MessageHandlerTargetingBase.GetTSValue(sr.__IssueDate);
			paymentCat = Common.MessageHandlerTargetingBase.GetCSValue(sr.__PaymentCat);
			reqComment = sr.__ReqComment;
			ack = Common.MessageHandlerTargetingBase.GetCSValue(sr.__Ack);
			msgDescr = Common.MessageHandlerTargetingBase.GetCSValue(sr.__MsgDescr);
			id = sr.__Id;
			return;
		}
	}
}
