using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MessageCodes;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses;
using IPatientParent = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses.IPatientParent;
using IAddressParent = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses.IAddressParent;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;

// vim: et ts=2 sw=2:
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise
{
	/// <summary>
	/// Description of EpikriseHandler.
	/// </summary>
	public class EpikriseHandler : MessageHandler, IEpikriseHandler, IKithMessage, ICompleteMessage, IMessage, IAppRecSupport
	{
		#region fields

		/// <summary>
		/// The message root that every navigation starts from. PushEpikrise puts it at the bottom
		/// of the target stack. Because it is readonly, the root object is never replaced after
		/// construction; only its children change.
		/// </summary>
		private readonly XmlClasses.Epikrise _epikrise = null;

		/// <summary>
		/// Handle message from v1.0 of Epicrisis message
		/// </summary>
		private readonly System.IO.Stream _compability10 = null;

		/// <summary>
		/// The one name under which every query member in this class saves and restores the target
		/// stack.
		/// </summary>
		private const string RestorePoint = "EpikriseHandlerRestorePoint";

		#endregion fields

		#region constructor

		/// <summary>
		/// Starts an empty message. The root exists but has no children until CreateEpikrise and
		/// the Add*Target calls fill it, and the stack holds only the root.
		/// </summary>
		public EpikriseHandler()
		{
			_epikrise = new XmlClasses.Epikrise();
			PushEpikrise();
		}

		/// <summary>
		/// Builds the handler from incoming XML, passing verifySchema on to DeserializeMessage, so
		/// a failure there throws before the namespace probe runs. When the input is in the undated
		/// epikrise namespace, the stream object itself is kept, not a copy. The caller must
		/// therefore leave it open for as long as GetOriginalMessageStream may be used.
		/// </summary>
		internal EpikriseHandler(System.IO.Stream xmlStream, bool verifySchema)
		{
			// deserialize the message
			_epikrise = this.DeserializeMessage<XmlClasses.Epikrise>(xmlStream, verifySchema);
			PushEpikrise();
			// Any error while probing the namespace is swallowed and leaves _compability10 null.
			// The already deserialized message stays usable and is handled as v1.1.
			try
			{
				// Deserialization has already read the stream forward, so it is rewound so that
				// the namespace probe sees the start of the document.
				xmlStream.Position = 0;
				string msgNamespace = GetMessageNamespace(xmlStream);
				// if compability with epikrise-v1.0.xsd we save the stream for possible resending as a version 1.0 message
				if (msgNamespace == "http://www.kith.no/xmlstds/epikrise")
					_compability10 = xmlStream;
				// Rewound again so that the kept stream, which is also the caller's stream, starts
				// at the beginning.
				xmlStream.Position = 0;
			}
			catch (Exception) { }// do nothing
		}

		/// <summary>
		/// This functions checks what handler is suitable for the xml and return this object.
		///   * Epikrise v1.1 (EpikriseHandler)
		///   * Epikrise v1.2 (Epikrise12Handler)
		/// </summary>
		/// <param name="xmlMessage">
		/// xml message
		/// </param>
		/// <returns>
		/// the correct handler object that supports the xml message
		/// </returns>
		public static EpikriseHandler CreateHandler(Stream xmlMessage, bool verifySchema)
		{
			// Only the 2012-02-15 namespace goes to Epikrise12Handler. Every other namespace,
			// including unknown ones, falls through to this class, and its own deserialization
			// decides whether the content is accepted.
			string msgNamespace = GetMessageNamespace(xmlMessage);
			if (msgNamespace == "http://www.kith.no/xmlstds/epikrise/2012-02-15")
				return new Epikrise12Handler(xmlMessage, verifySchema);
			return new EpikriseHandler(xmlMessage, verifySchema);
		}

		#endregion constructors

		#region protected

		/// <summary>
		/// Hands the deserialized or built root to the base class as the object it works on.
		/// </summary>
		protected override object RootNode
		{
			get
			{
				return _epikrise;
			}
		}

		/// <summary>
		/// The xml schema of dialog that message must confirm to. I.e Epikrise-v1.0.xsd
		/// </summary>
		protected override System.Xml.Schema.XmlSchemaSet SchemaSet
		{
			get
			{
				// A fresh schema set is built on each access. Both the 2006-09-23 schema and the
				// undated epikrise schema are added, so documents in either namespace can be
				// validated. The resolver is set before the Add calls because XmlSchemaSet uses it
				// to load any schemas those documents reference.
				var schemaSet = new XmlSchemaSet();
				schemaSet.XmlResolver = new XmlResourceResolver();
				schemaSet.Add(Namespaces.Epikrise_2006_09_23.schema);
				schemaSet.Add(Namespaces.Epikrise.schema);
				return schemaSet;
			}
		}

		protected override string SerializeToNamespace
		{
			// Messages are always written in the 2006-09-23 namespace, even when the input used
			// the undated one.
			get { return "http://www.kith.no/xmlstds/epikrise/2006-09-23"; }
		}

		protected override string XsltResourceName()
		{
			// Input from the undated namespace gets the older stylesheet. Everything else,
			// including messages built in code, gets the v1.1 stylesheet.
			if (_compability10 != null)
				return "Epikrise2html.xsl";
			// Use the 1.1 one
			return "Epikrise_v1-1_2html.xsl";
		}

		protected override string SchemaLocation
		{
			get
			{
				return "Epikrise-v1.1.xsd";
			}
		}

		/// <summary>
		/// Returns the very stream passed to the constructor, rewound to position 0, and only for
		/// input in the undated epikrise namespace. For v1.1 input or messages built in code the
		/// result is null.
		/// </summary>
		public override System.IO.Stream GetOriginalMessageStream()
		{
			// if compability with epikrise-v1.0.xsd
			if (_compability10 != null)
			{
				_compability10.Position = 0;
				return _compability10;
			}
			// no compability
			return null;
		}

		/// <summary>
		/// Validate the message against a schema
		/// </summary>
		/// <param name="xmlStream">
		/// Stream of message
		/// </param>
		protected override void VerifySchema(System.IO.Stream xmlStream)
		{
			// fix - must serialize and deserialize the message if it contains XmlElement object - wrong attribute vs namespace
			var epi = DeserializeMessage<XmlClasses.Epikrise>(xmlStream, false);
			// special epi12 to epi11 schema validation: remove epi12 content in cda:refdoc becuase of wrong declared elements in epi11
			if (epi.__ServRprt != null && epi.__ServRprt.__RefDocCollection != null && epi.__ServRprt.__RefDocCollection.Count > 0)
			{
				// Only the separately deserialized copy epi is stripped, so _epikrise keeps its
				// RefDoc content. The re-serialized UTF-8 stream replaces the parameter, so
				// validation then runs on the stripped 2006-09-23 version rather than on the
				// caller's bytes.
				RemoveContent(epi.__ServRprt.__RefDocCollection);
				xmlStream = SerializeMessage(epi, "http://www.kith.no/xmlstds/epikrise/2006-09-23", (List<KeyValuePair<string, string>>)null, System.Text.Encoding.GetEncoding("UTF-8"));
			}
			// Rewinds whichever stream is about to be validated. Without RefDocs this is the
			// caller's original stream, which the deserialization above has already read to its
			// end.
			xmlStream.Position = 0;
			// end fix

			VerifySchemaBase(xmlStream);
		}

		#endregion

		/// <summary>
		/// Clears Content on every non-null RefDoc in the given collection; null entries are
		/// skipped.
		/// </summary>
		private static void RemoveContent(RefDocCollection c)
		{
			foreach (RefDoc r in c)
			{
				if (r != null)
					r.__Content = null;
			}
		}

		#region interface IEpikriseHandler

		/// <summary>
		/// Fills the AppRec receiver from the HCP under the ServProvider, the same path the Sender*
		/// queries use. Navigation starts from the root through TargetServRprt, so the caller's
		/// stack is saved first and restored at the end.
		/// </summary>
		public virtual void SetAppRecReceiver(IAppRecHandler appRec)
		{
			SaveTargetStack(RestorePoint);
			// try to find something useful
			TargetServRprt();
			TargetServProvider();
			TargetHCP();

			string ret_nameOrg;
			string ret_nameDept;
			string ret_idDept;
			bool ret_isInst;
			bool ret_isHCProf;
			GetHCP(out ret_nameOrg, out ret_nameDept, out ret_idDept, out ret_isInst, out ret_isHCProf);
			appRec.AddReceiver(ret_nameOrg);

			// SetHCP reads from whatever HCP is on top of the stack, so it must run after
			// TargetHCP and before the stack is restored.
			SetHCP(appRec);

			RestoreTargetStack(RestorePoint);
		}

		/// <summary>
		/// Fills the AppRec sender from the HCP under the Requester, the path the Receiver* queries
		/// use. The sender name always comes from the requester. For the structured details, a copy
		/// receiver whose Inst matches one of MyOrganizationIdents takes precedence over the
		/// requester's HCP.
		/// </summary>
		public virtual void SetAppRecSender(IAppRecHandler appRec)
		{
			SaveTargetStack(RestorePoint);
			// try to find something useful
			TargetServRprt();
			TargetRequester();
			TargetHCP();

			string ret_nameOrg;
			string ret_nameDept;
			string ret_idDept;
			bool ret_isInst;
			bool ret_isHCProf;
			GetHCP(out ret_nameOrg, out ret_nameDept, out ret_idDept, out ret_isInst, out ret_isHCProf);
			appRec.AddSender(ret_nameOrg);

			// SetHCP runs exactly once. It runs either inside
			// FindAndSetOtherReceiverFromMyOrganizationIdents for the matching copy receiver, or
			// here for the requester's HCP still on top of the stack.
			if (!FindAndSetOtherReceiverFromMyOrganizationIdents(appRec))
				SetHCP(appRec);

			RestoreTargetStack(RestorePoint);
		}

		/// <summary>
		/// Tries each of MyOrganizationIdents in order and stops at the first one found in a copy
		/// receiver that has an HCP. That HCP is pushed above the requester path and its details
		/// are written. Returns false without touching the stack when MyOrganizationIdents is null
		/// or empty, or when nothing matches. Any pushed HCP is discarded later by
		/// RestoreTargetStack in SetAppRecSender.
		/// </summary>
		private bool FindAndSetOtherReceiverFromMyOrganizationIdents(IAppRecHandler appRec)
		{
			if (MyOrganizationIdents == null)
				return false;
			foreach (var myOrgIdent in MyOrganizationIdents)
			{
				var otherReceiver = FindIdentInOtherReceivers(myOrgIdent);
				if (otherReceiver != null && otherReceiver.Hcp != null)
				{
					PushTarget(otherReceiver.Hcp);
					SetHCP(appRec);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Reads _epikrise directly instead of the stack. Its only caller runs after
		/// TargetServRprt, which has already thrown if __ServRprt is null. A CopyDest matches when
		/// the ident's TypeId and IdentValue equal the Inst's TypeId code value and Id, or the Type
		/// code value and Id of any of its additional ids. For example, an ident with TypeId X and
		/// value 42 matches an Inst with Id 42 whose TypeId code value is X. CopyDests without an
		/// HCP or Inst are skipped, and the first match in collection order wins.
		/// </summary>
		private CopyDest FindIdentInOtherReceivers(OrganizationIdent ident)
		{
			if (_epikrise.__ServRprt.__CopyDestCollection == null)
				return null;

			foreach (CopyDest copyDest in _epikrise.__ServRprt.__CopyDestCollection)
			{
				if (copyDest.Hcp != null && copyDest.Hcp.Inst != null)
				{
					var inst = copyDest.Hcp.Inst;
					// check inst id
					if (ident.TypeId == GetCSValue(inst.__TypeId) && ident.IdentValue == inst.__Id)
						return copyDest;
					// check tillegsid
					var tillegsIdColletion = inst.AdditionalIdCollection;
					if (tillegsIdColletion != null)
					{
						foreach (AdditionalId tillegsId in tillegsIdColletion)
						{
							if (ident.TypeId == GetCSValue(tillegsId.__Type) && ident.IdentValue == tillegsId.__Id)
								return copyDest;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Refers the AppRec back to this message by the type id, the generation date and
		/// OriginalMsgId. MessageDate and OriginalMsgId each save and restore the stack themselves.
		/// </summary>
		public virtual void SetOriginalMsgId(IAppRecHandler appRec)
		{
			appRec.AddOriginalMsgId(ExternalMessageTypeId, MessageDate, OriginalMsgId);
		}

		/// <summary>
		/// Prefers the ServRprt's ServProvId when it is non-empty and otherwise falls back to the
		/// root MsgId. An empty ServProvId therefore counts as absent.
		/// </summary>
		public virtual string OriginalMsgId
		{
			get
			{
				if (_epikrise != null && _epikrise.__ServRprt != null && !string.IsNullOrEmpty(_epikrise.__ServRprt.__ServProvId))
					return _epikrise.__ServRprt.__ServProvId;
				return MessageId;
			}
		}

		public virtual bool CreateAppRec { get { return true; } }

		/// <summary>
		/// Serializes the current object graph and validates it directly through VerifySchemaBase.
		/// The RefDoc content stripping done in VerifySchema is not applied on this path.
		/// </summary>
		public virtual void Validate()
		{
			VerifySchemaBase(SerializeMessage());
		}

		// taken from Epikrise - MessageHandler

		public virtual MessageType MessageType { get { return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.MessageType.EPIKRISE; } }

		/// <summary>
		/// Reports v11 for every message this class holds, including input from the undated
		/// namespace. Subclasses can override it.
		/// </summary>
		public virtual MessageVersion MessageVersion { get { return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.MessageVersion.v11; } }

		public virtual string ExternalMessageTypeId { get { return "EPIKRISE"; } }

		/// <summary>
		/// When the official id type code is exactly FNR and an id is present, the birth date is
		/// derived from the id by Converter.ToDateOfBirth and the DateOfBirth element is ignored.
		/// For any other type, or when there is no id, that element is returned and may be null. If
		/// GetTarget finds no Patient, GetPatient's null defaults make the result null.
		/// </summary>
		public virtual DateTime? DateOfBirth
		{
			get
			{
				SaveTargetStack(RestorePoint);
				// try to find something useful
				TargetServRprt();
				TargetPatient();

				DateTime? ret_dateOfBirth;
				DateTime? ret_dateOfDeath;
				string ret_sex;
				string ret_name;
				string ret_idByServProvider;
				string ret_idByRequester;
				string ret_offId;
				string ret_typeOffId;
				GetPatient(out ret_sex, out ret_dateOfBirth, out ret_dateOfDeath, out ret_name, out ret_idByServProvider, out ret_idByRequester, out ret_offId, out ret_typeOffId);
				RestoreTargetStack(RestorePoint);

				if (ret_typeOffId == "FNR" && !string.IsNullOrEmpty(ret_offId))
					return Tools.Converter.ToDateOfBirth(ret_offId);
				return ret_dateOfBirth;
			}
		}

		/// <summary>
		/// Drops the first six characters of Fodselsnummer. An 11-character id yields its last five
		/// characters, and a 12-character DUF id its last six. The result is null whenever
		/// Fodselsnummer is null.
		/// </summary>
		public virtual string Personnummer
		{
			get
			{
				string personnummer = Fodselsnummer;
				if (personnummer == null)
					return null;
				return personnummer.Substring(6);
			}
		}

		/// <summary>
		/// Returns the patient's official id only when its length fits the type: exactly 11
		/// characters for FNR, DNR or HNR, and exactly 12 for DUF. The type is upper-cased first,
		/// so fnr is accepted as well. Any other type or length, or a null id, gives null; for
		/// example, type DUF with an 11-character id gives null.
		/// </summary>
		public virtual string Fodselsnummer
		{
			get
			{
				SaveTargetStack(RestorePoint);
				// try to find something useful
				TargetServRprt();
				TargetPatient();

				DateTime? ret_dateOfBirth;
				DateTime? ret_dateOfDeath;
				string ret_sex;
				string ret_name;
				string ret_idByServProvider;
				string ret_idByRequester;
				string ret_offId;
				string ret_typeOffId;
				GetPatient(out ret_sex, out ret_dateOfBirth, out ret_dateOfDeath, out ret_name, out ret_idByServProvider, out ret_idByRequester, out ret_offId, out ret_typeOffId);
				RestoreTargetStack(RestorePoint);
				string offId = ret_typeOffId != null ? ret_typeOffId.ToUpper() : null;
				if (ret_offId != null && ((ret_offId.Length == 11 && (offId == "FNR" || offId == "DNR" || offId == "HNR")) || ((offId == "DUF") && (ret_offId.Length == 12))))
					return ret_offId;
				return null;
			}
		}

		/// <summary>
		/// GetEpikrise calls PushEpikrise, which clears the target stack. That is why the stack is
		/// saved and restored here even though nothing else is navigated.
		/// </summary>
		public virtual string MessageId
		{
			get
			{
				SaveTargetStack(RestorePoint);
				// try to find something useful
				string ret_type;
				string ret_msgVer;
				string ret_migVer;
				DateTime ret_genDate;
				string ret_msgId;
				GetEpikrise(out ret_type, out ret_msgVer, out ret_migVer, out ret_genDate, out ret_msgId);
				RestoreTargetStack(RestorePoint);
				return ret_msgId;
			}
		}

		public virtual string RefToParent { get { return null; } }

		public virtual string RefToConversation { get { return null; } }

		/// <summary>
		/// Follows the same pattern as MessageId. GetEpikrise reads GenDate through .Value, so if
		/// GetTSValue yields null for it, this property throws InvalidOperationException.
		/// </summary>
		public virtual DateTime MessageDate
		{
			get
			{
				SaveTargetStack(RestorePoint);
				// try to find something useful
				string ret_type;
				string ret_msgVer;
				string ret_migVer;
				DateTime ret_genDate;
				string ret_msgId;
				GetEpikrise(out ret_type, out ret_msgVer, out ret_migVer, out ret_genDate, out ret_msgId);
				RestoreTargetStack(RestorePoint);
				return ret_genDate;
			}
		}

		/// <summary>
		/// Sender-side queries navigate ServRprt, ServProvider and HCP, while the Receiver* and
		/// RecipientIds methods use Requester instead of ServProvider. All of them leave the
		/// caller's stack as it was.
		/// </summary>
		public virtual void SenderTopOrg(out string name, out string id, out string typeId)
		{
			SaveTargetStack(RestorePoint);
			// try to find something useful
			TargetServRprt();
			TargetServProvider();
			TargetHCP();
			GetTopOrg(out name, out id, out typeId);
			RestoreTargetStack(RestorePoint);
		}

		public virtual void SenderOrgAndDept(out string nameOrg, out string nameDept)
		{
			SaveTargetStack(RestorePoint);
			// try to find something useful
			TargetServRprt();
			TargetServProvider();
			TargetHCP();
			GetOrgAndDept(out nameOrg, out nameDept);
			RestoreTargetStack(RestorePoint);
		}

		/// <summary>
		/// Returns null when the service provider's HCP holds no Inst (see GetAllOrgIdsFromHCP).
		/// </summary>
		public virtual void SenderIds(out OrgInst orgInst)
		{
			SaveTargetStack(RestorePoint);
			// try to find something useful
			TargetServRprt();
			TargetServProvider();
			TargetHCP();

			orgInst = GetAllOrgIdsFromHCP();
			RestoreTargetStack(RestorePoint);
		}

		public virtual void SenderPerson(out string name, out string id, out string typeId)
		{
			SaveTargetStack(RestorePoint);
			// try to find something useful
			TargetServRprt();
			TargetServProvider();
			TargetHCP();
			GetPerson(out name, out id, out typeId);
			RestoreTargetStack(RestorePoint);
		}

		public virtual void ReceiverTopOrg(out string name, out string id, out string typeId)
		{
			SaveTargetStack(RestorePoint);
			// try to find something useful
			TargetServRprt();
			TargetRequester();
			TargetHCP();
			GetTopOrg(out name, out id, out typeId);
			RestoreTargetStack(RestorePoint);

		}
		/// <summary>
		/// Returns the organization name from the requester's Inst, plus the first department's
		/// name and a HER-typed id from that department when one exists (see GetOrgAndDeptWithHER).
		/// </summary>
		public virtual void ReceiverOrgAndDeptWithHER(out string nameOrg, out string nameDept, out string idDept)
		{
			SaveTargetStack(RestorePoint);
			// try to find something useful
			TargetServRprt();
			TargetRequester();
			TargetHCP();
			GetOrgAndDeptWithHER(out nameOrg, out nameDept, out idDept);
			RestoreTargetStack(RestorePoint);
		}

		/// <summary>
		/// orgInst describes the requester's Inst, and others gets one entry per CopyDest in
		/// collection order. When a CopyDest's HCP holds no Inst, GetAllOrgIdsFromHCP returns null
		/// and that null is added to others as well.
		/// </summary>
		public virtual void RecipientIds(out OrgInst orgInst, out List<OrgInst> others)
		{
			SaveTargetStack(RestorePoint);
			// try to find something useful
			TargetServRprt();
			TargetRequester();
			TargetHCP();

			orgInst = GetAllOrgIdsFromHCP();
			// The empty loop that follows runs the CopyDest enumeration to its end. That way the
			// second loop starts from the first CopyDest, relying on the enumeration starting over
			// once exhausted, as GetNextAdditionalId does by calling Reset.
			others = new List<OrgInst>();
			// Other receivers
			TargetServRprt();
			// No need to move stepOut, as TargetNextCopyDest does the stepOut
			while (TargetNextCopyDest())
			{
			}
			// Now targeting next in list
			while (TargetNextCopyDest())
			{
				// Each copy receiver's HCP is pushed above its CopyDest and read, and then the
				// stack is rebuilt with TargetServRprt. The walk keeps its place because the
				// CopyDest enumerator belongs to the ServRprt node, not to the stack.
				TargetHCP();
				others.Add(GetAllOrgIdsFromHCP());
				TargetServRprt();
			}
			RestoreTargetStack(RestorePoint);
		}

		public virtual void ReceiverPerson(out string name, out string id, out string typeId)
		{
			SaveTargetStack(RestorePoint);
			// try to find something useful
			TargetServRprt();
			TargetRequester();
			TargetHCP();
			GetPerson(out name, out id, out typeId);
			RestoreTargetStack(RestorePoint);

		}
		/// <summary>
		/// Throws MandatoryTagMissingException when the ServRprt has no Patient, and otherwise
		/// always returns true. Only name and birth date are returned. The birth date is the stored
		/// element, not derived from the id as in DateOfBirth.
		/// </summary>
		public virtual bool Patient(out string name, out DateTime? birthDate)
		{
			SaveTargetStack(RestorePoint);
			// try to find something useful
			TargetServRprt();
			if (!TargetPatient())
				throw new MandatoryTagMissingException("Patient");

			// One dummy variable receives several outputs. Only the last write survives, and it is
			// never read.
			string dummyString;
			DateTime? dummyDateTime;
			GetPatient(out dummyString, out birthDate, out dummyDateTime, out name, out dummyString, out dummyString, out dummyString, out dummyString);
			RestoreTargetStack(RestorePoint);

			return true;
		}

		#endregion interface IEpikriseHandler

		#region local helper methods

		/// <summary>
		/// Resets navigation by emptying the target stack and pushing the root, so every caller
		/// ends with exactly one element on the stack. Throws MandatoryTagMissingException when
		/// there is no root.
		/// </summary>
		private XmlClasses.Epikrise PushEpikrise()
		{
			TargetStack.Clear();

			if (_epikrise == null)
				throw new MandatoryTagMissingException("Message");

			TargetStack.Push(_epikrise);
			return _epikrise;
		}

		/// <summary>
		/// Builds the two-level stack of root and ServRprt. A message without ServRprt throws here,
		/// and this is how every query that starts with TargetServRprt reports a missing report.
		/// </summary>
		private void PushServRprt()
		{
			XmlClasses.Epikrise epikrise = PushEpikrise();

			if (epikrise.__ServRprt == null)
				throw new MandatoryTagMissingException("ServRprt");

			TargetStack.Push(epikrise.__ServRprt);
		}

		/// <summary>
		/// Works on the HCP on top of the stack. If that HCP holds no Inst, all three outputs stay
		/// null. Otherwise name, id and typeId come from the Inst. If the Inst name is null or
		/// empty, the departments are scanned from the first one; the first department with a
		/// non-empty name supplies all three values, and the department enumerator is then reset
		/// for later walks.
		/// </summary>
		private void GetTopOrg(out string name, out string id, out string typeId)
		{
			name = null;
			id = null;
			typeId = null;

			string dummyNameDept;
			string dummyNameOrg;
			string dummyIdDept;
			bool isinst, isHCProf;
			// Only the isinst flag is used; the other outputs are discarded.
			GetHCP(out dummyNameDept, out dummyNameOrg, out dummyIdDept, out isinst, out isHCProf);

			if (!isinst)
				return;

			TargetInst();

			string dummyType;
			Inst inst = GetInst(out name, out dummyType, out id, out typeId);

			if (string.IsNullOrEmpty(name))
			{
				// Draining the department enumeration first lets the scanning loop below begin at
				// the first department.
				while (TargetNextDept())
					;
				while (TargetNextDept())
				{
					GetDept(out dummyType, out name, out id, out typeId);
					if (!string.IsNullOrEmpty(name))
					{
						inst.ResetDeptEnumerator();
						return;
					}
				}
			}
		}

		/// <summary>
		/// Returns the organization name from the Inst and the department name from the first
		/// department only; later departments are not examined. Both stay null when the HCP has no
		/// Inst, and nameDept stays null when there are no departments.
		/// </summary>
		private void GetOrgAndDept(out string nameOrg, out string nameDept)
		{
			nameOrg = null;
			nameDept = null;

			string dummyIdDept;
			string dummyNameDept;
			string dummyIdOrg;
			bool dummyIsInst, dummyIsHCProf;
			GetHCP(out dummyNameDept, out dummyIdOrg, out dummyIdDept, out dummyIsInst, out dummyIsHCProf);
			if (!dummyIsInst)
				return;

			TargetInst();

			string dummyType;
			Inst inst = GetInst(out nameOrg, out dummyType, out dummyIdOrg, out dummyIdDept);
			// Drains the enumeration so that the single step below lands on the first department.
			while (TargetNextDept())
				;
			if (TargetNextDept())
			{
				GetDept(out dummyType, out nameDept, out dummyIdDept, out dummyIdOrg);
				if (!string.IsNullOrEmpty(nameDept))
				{
					inst.ResetDeptEnumerator();
				}
			}
		}
		
		/// <summary>
		/// Works like GetOrgAndDept, but also looks for a HER-typed id on the first department. It
		/// takes the department's main id when its TypeId code value is HER, and otherwise the
		/// first additional id whose type code is HER. idDept stays null when neither exists.
		/// </summary>
		private void GetOrgAndDeptWithHER(out string nameOrg, out string nameDept, out string idDept)
		{
			nameOrg = null;
			nameDept = null;
			idDept = null;

			string dummyIdDept;
			string dummyNameDept;
			string dummyIdOrg;
			bool dummyIsInst, dummyIsHCProf;
			GetHCP(out dummyNameDept, out dummyIdOrg, out dummyIdDept, out dummyIsInst, out dummyIsHCProf);
			
			if (!dummyIsInst)
				return;

			TargetInst();

			string dummyType;
			Inst inst = GetInst(out nameOrg, out dummyType, out dummyIdOrg, out dummyIdDept);
			while (TargetNextDept())
				;
			if (TargetNextDept())
			{
				string localIdDept;
				// Here dummyIdOrg receives the department's TypeId code value, which the next test
				// compares with HER.
				GetDept(out dummyType, out nameDept, out localIdDept, out dummyIdOrg);
				if (dummyIdOrg == "HER")
				{
					idDept = localIdDept;
					inst.ResetDeptEnumerator();
					return;
				}
				// The drain ends in the Reset inside GetNextAdditionalId, so the search loop below
				// reads the department's additional ids from the first one.
				while (GetNextAdditionalId(out localIdDept, out dummyIdOrg))
					;
				while (GetNextAdditionalId(out localIdDept, out dummyIdOrg))
				{
					if (dummyIdOrg == "HER")
					{
						idDept = localIdDept;
						return;
					}
				}
			}
		}

		/// <summary>
		/// Collects, from the HCP on top, the Inst's name and identifiers and then each
		/// department's name and identifiers into an OrgInst. Returns null when the HCP has no
		/// Inst. An identifier is added only when both its id and its type are non-null: first the
		/// main one, then the additional ids in order. The Inst is left pushed on the stack.
		/// </summary>
		private OrgInst GetAllOrgIdsFromHCP()
		{
			string dummyDeptId, dummyDeptName;
			string dummyNameDept;
			bool isInst, dummyIsHCProf;
			GetHCP(out dummyNameDept, out dummyDeptId, out dummyDeptName, out isInst, out dummyIsHCProf);
			if (!isInst)
				return null;

			TargetInst();

			string instName;
			string orgTypeId;
			string orgInstId;
			string dummy;
			Inst inst = GetInst(out instName, out dummy, out orgInstId, out orgTypeId);
			var orgIds = new List<Identifier>();
			// Identifier takes the id first and the type second.
			if (orgTypeId != null && orgInstId != null)
				orgIds.Add(new Identifier(orgInstId, orgTypeId));
			// GetNextAdditionalId fills the id first and the type second. In these loops orgTypeId
			// therefore holds the id and orgInstId the type, so Identifier still receives the id
			// then the type, as for the main identifier above.
			while (GetNextAdditionalId(out orgTypeId, out orgInstId))
				;
			while (GetNextAdditionalId(out orgTypeId, out orgInstId))
			{
				if(orgTypeId != null && orgInstId != null)
					orgIds.Add(new Identifier(orgTypeId, orgInstId));
			}
			var instOrgIdent = new OrgIdent(instName, orgIds);
			var deptOrgIdent = new List<OrgIdent>();
			// Resets the department enumeration so that the loop below starts at the first
			// department.
			inst.ResetDeptEnumerator();
			while (TargetNextDept())
			{
				string deptName;
				// GetDept's outputs are type, name, id and type id in that order, so orgInstId
				// gets the department id and orgTypeId its type code value.
				GetDept(out dummy, out deptName, out orgInstId, out orgTypeId);
				orgIds = new List<Identifier>();
				if (orgTypeId != null && orgInstId != null)
					orgIds.Add(new Identifier(orgInstId, orgTypeId));
				while (GetNextAdditionalId(out orgTypeId, out orgInstId))
					;
				while (GetNextAdditionalId(out orgTypeId, out orgInstId))
				{
					if (orgTypeId != null && orgInstId != null)
						orgIds.Add(new Identifier(orgTypeId, orgInstId));
				}
				deptOrgIdent.Add(new OrgIdent(deptName, orgIds));
			}
			return new OrgInst(instOrgIdent, deptOrgIdent);
		}

		/// <summary>
		/// For an Inst, scans from the first health-care person and returns the first one with a
		/// non-empty name; if none has a name, name ends up null or empty. Without an Inst, the
		/// name, id and type id come from the HCProf.
		/// </summary>
		private void GetPerson(out string name, out string id, out string typeId)
		{
			name = null;
			id = null;
			typeId = null;

			string dummyIdDept;
			string dummyNameDept;
			string dummyIdOrg;
			bool isInst, isHCProf;
			GetHCP(out dummyNameDept, out dummyIdOrg, out dummyIdDept, out isInst, out isHCProf);
			if (isInst)
			{
				TargetInst();

				while (TargetNextHCPerson())
					;
				while (TargetNextHCPerson())
				{
					GetHCPerson(out name, out id, out typeId);
					if (!string.IsNullOrEmpty(name))
						return;
				}
			}
			else
			{
				// The two dummy outputs below take the HCProf's type and position, which a person
				// query does not need.
				TargetHCProf();

				// use it as a dummy
				string dummyType;
				string dummyDescr;

				GetHCProf(out dummyType, out dummyDescr, out name, out id, out typeId);
			}
		}

		/// <summary>
		/// Copies the HCP on top of the stack into appRec. The address comes first. Then come
		/// either the Inst with its additional ids, each department with its ids and each
		/// health-care person with its ids, or, when there is no Inst, the HCProf with its ids.
		/// Nested departments and persons are closed with StepOut on both appRec and this handler
		/// before the next one starts.
		/// </summary>
		private void SetHCP(IAppRecHandler appRec)
		{
			if (TargetAddress())
			{
				string adresseType, gate, poststed, kommune, land, bydelKode, bydelTekst;
				GetAddress(out adresseType, out gate, out poststed, out kommune, out land, out bydelKode, out bydelTekst);
				appRec.AddAddress(adresseType, gate, poststed, kommune, land, bydelKode);
				// Pops the Address pushed by TargetAddress so that the Inst and HCProf lookups
				// below start from the HCP again.
				StepOut();
			}

			string orgName;
			string orgTypeId;
			string orgInstId;
			string deptName;
			string deptTypeId;
			string deptInstId;
			string hpName;
			string hpTypeId;
			string hpInstId;

			if (TargetInst())
			{
				// GetInst's second output is the Inst type code value; it lands in deptName and is
				// not passed on.
				GetInst(out orgName, out deptName, out orgInstId, out orgTypeId);
				appRec.AddInst(orgName, orgInstId, orgTypeId);

				// Drains the Inst's additional ids so that the copying loop below starts from the
				// first one.
				while (GetNextAdditionalId(out orgInstId, out orgTypeId))
					;
				while (GetNextAdditionalId(out orgInstId, out orgTypeId))
				{
					appRec.AddAdditionalId(orgInstId, orgTypeId);
				}

				while (TargetNextDept())
					;
				while (TargetNextDept())
				{
					// GetDept's outputs are type, name, id and type id, and AddDept receives them
					// in that same order.
					GetDept(out deptName, out deptTypeId, out deptInstId, out orgTypeId);
					appRec.AddDept(deptName, deptTypeId, deptInstId, orgTypeId);
					while (GetNextAdditionalId(out deptInstId, out deptTypeId))
						;
					while (GetNextAdditionalId(out deptInstId, out deptTypeId))
					{
						appRec.AddAdditionalId(deptInstId, deptTypeId);
					}
					// Both StepOut calls close the department just handled: one in the receipt
					// being built, one on this handler's target stack.
					appRec.StepOut();
					StepOut();
				}

				while (TargetNextHCPerson())
					;
				while (TargetNextHCPerson())
				{
					GetHCPerson(out hpName, out hpInstId, out hpTypeId);
					appRec.AddHCPerson(hpName, hpInstId, hpTypeId);
					while (GetNextAdditionalId(out hpInstId, out hpTypeId))
						;
					while (GetNextAdditionalId(out hpInstId, out hpTypeId))
					{
						appRec.AddAdditionalId(hpInstId, hpTypeId);
					}
					appRec.StepOut();
					StepOut();
				}
			}
			else if (TargetHCProf())
			{
				// The HCProf's position is read but not passed to AddHCProf.
				string type;
				string position;
				GetHCProf(out type, out position, out hpName, out hpInstId, out hpTypeId);
				appRec.AddHCProf(type, hpName, hpInstId, hpTypeId);
				while (GetNextAdditionalId(out hpInstId, out hpTypeId))
					;
				while (GetNextAdditionalId(out hpInstId, out hpTypeId))
				{
					appRec.AddAdditionalId(hpInstId, hpTypeId);
				}
			}
		}

		#endregion

		/// <summary>
		/// Always works on the root and clears the target stack first. Callers that need their
		/// position back must save and restore it, as MessageId does.
		/// </summary>
		public virtual void GetEpikrise(out string type, out string MsgVersion, out string MIGversion, out DateTime genDate, out string msgId)
		{
			XmlClasses.Epikrise ep = PushEpikrise();

			type = GetCSValue(ep.__Type);
			MsgVersion = ep.__MsgVersion;
			MIGversion = ep.__MIGversion;
			genDate = GetTSValue(ep.__GenDate).Value;
			msgId = ep.__MsgId;
		}

		/// <summary>
		/// Uses a new GUID string as the message id.
		/// </summary>
		public virtual void CreateEpikrise()
		{
			CreateEpikrise(Guid.NewGuid().ToString());
		}

		/// <summary>
		/// Resets the stack to the root and overwrites the root's header fields. Calling it on a
		/// deserialized message replaces its type, versions, generation time and id. GenDate is
		/// DateTime.Now, which is local time.
		/// </summary>
		public virtual void CreateEpikrise(string msgId)
		{
			XmlClasses.Epikrise ep = PushEpikrise();

			// create and add all mandatory elements to the message

			ep.__Type = GetCS(MessageCode.KithCode.code_7315_MeldingstypeS1, "E");
			ep.__MsgVersion = "v1.1 2006-09-23";
			ep.__MIGversion = "v1.1 2006-09-23";
			ep.__GenDate = GetTS(DateTime.Now);
			ep.__MsgId = msgId;
		}

		/// <summary>
		/// Reads the ServRprt GetTarget returns. When there is none, every output stays null
		/// instead of an exception being thrown.
		/// </summary>
		public virtual void GetServRprt(out string servType, out DateTime? issueDate, out DateTime? apprDate, out string status, out string priority, out string ack, out string msgDescr, out string servProvId)
		{
			// init with null
			servType = null;
			issueDate = null;
			apprDate = null;
			status = null;
			priority = null;
			ack = null;
			msgDescr = null;
			servProvId = null;

			ServRprt sr = GetTarget<ServRprt>();
			if (sr == null)
				return;

			servType = GetCSValue(sr.__ServType);
			issueDate = GetTSValue(sr.__IssueDate);
			apprDate = GetTSValue(sr.__ApprDate);
			status = GetCSValue(sr.__Status);
			priority = GetCSValue(sr.__Priority);
			ack = GetCSValue(sr.__Ack);
			msgDescr = sr.__MsgDescr;
			servProvId = sr.__ServProvId;
		}

		/// <summary>
		/// Resets the stack and replaces any existing ServRprt on the root with the new one. The
		/// stack is left as root then ServRprt, so Add*Target calls for its children can follow
		/// directly. Each coded value is built against its own code system.
		/// </summary>
		public virtual void AddServRprtTarget(string servType, DateTime? issueDate, DateTime? apprDate, string status, string priority, string ack, string msgDescr, string servProvId)
		{
			XmlClasses.Epikrise ep = PushEpikrise();

			ServRprt sr = new ServRprt();
			sr.__ServType = GetCS(MessageCode.KithCode.code_7309_tjenestetype, servType);
			sr.__IssueDate = GetTS(issueDate);
			sr.__ApprDate = GetTS(apprDate);
			sr.__Status = GetCS(MessageCode.KithCode.code_7306_StatusForRapportS1, status);
			sr.__Priority = GetCS(MessageCode.KithCode.code_7303_Svarrapporteringsprioritet, priority);
			sr.__Ack = GetCS(MessageCode.KithCode.code_7304_Meldingsbekreftelse, ack);
			sr.__MsgDescr = msgDescr;
			sr.__ServProvId = servProvId;
			ep.__ServRprt = sr;
			PushTarget(sr);
		}

		/// <summary>
		/// All outputs stay null when GetTarget finds no Patient. Sex and official id type come out
		/// as code values.
		/// </summary>
		public virtual void GetPatient(out string sex, out DateTime? dateOfBirth, out DateTime? dateOfDeath, out string name, out string idByServProvider, out string idByRequester, out string offId, out string typeOffId)
		{
			// init with null
			sex = null;
			dateOfBirth = null;
			dateOfDeath = null;
			name = null;
			idByServProvider = null;
			idByRequester = null;
			offId = null;
			typeOffId = null;

			Patient p = GetTarget<Patient>();
			if (p == null)
				return;

			sex = GetCSValue(p.__Sex);
			dateOfBirth = GetTSValue(p.__DateOfBirth);
			dateOfDeath = GetTSValue(p.__DateOfDeath);
			name = p.__Name;
			idByServProvider = p.__IdByServProvider;
			idByRequester = p.__IdByRequester;
			offId = p.__OffId;
			typeOffId = GetCSValue(p.__TypeOffId);
		}

		/// <summary>
		/// Attaches the new Patient to the IPatientParent that GetTarget returns, replacing any
		/// existing one. It is then pushed so that address, tele address or related-party calls
		/// that follow apply to the patient.
		/// </summary>
		public virtual void AddPatientTarget(string sex, DateTime? dateOfBirth, DateTime? dateOfDeath, string name, string idByServProvider, string idByRequester, string offId, string typeOffId)
		{
			IPatientParent pp = GetTarget<IPatientParent>();
			Patient p = new Patient();

			p.__Sex = GetCS(MessageCode.KithCode.code_3101_Kjonn, sex);
			p.__DateOfBirth = GetTS(dateOfBirth);
			p.__DateOfDeath = GetTS(dateOfDeath);
			p.__Name = name;
			p.__IdByServProvider = idByServProvider;
			p.__IdByRequester = idByRequester;
			p.__OffId = offId;
			p.__TypeOffId = GetCS(MessageCode.KithCode.code_8327_OffisiellPersonidentifikasjon, typeOffId);
			pp.Patient = p;
			PushTarget(p);
		}

		/// <summary>
		/// Unlike GetPatient there is no null check here, so an Address must be targeted. Only the
		/// city district code value is returned, not its display text.
		/// </summary>
		public virtual void GetAddress(out string type, out string streetAdr, out string postalCode, out string city, out string county, out string country, out string cityDistr)
		{
			Address a = GetTarget<Address>();
			type = GetCSValue(a.__Type);
			streetAdr = a.__StreetAdr;
			postalCode = a.__PostalCode;
			city = a.__City;
			county = GetCSValue(a.__County);
			country = GetCSValue(a.__Country);
			cityDistr = GetCSValue(a.__CityDistr);
		}

		/// <summary>
		/// Only cityDistr gets a hand-built CS: its value comes from
		/// MessageCode.GetFullOID(cityDistr) and cityDistrText becomes its display name. When
		/// cityDistr is null the text is dropped as well. The new Address replaces any existing one
		/// and is pushed.
		/// </summary>
		public virtual void AddAddressTarget(string type, string streetAdr, string postalCode, string city, string county, string country, string cityDistr, string cityDistrText)
		{
			IAddressParent ap = GetTarget<IAddressParent>();
			Address a = new Address();

			a.__Type = GetCS(MessageCode.KithCode.code_3401_Adressetype, type);
			a.__StreetAdr = streetAdr;
			a.__PostalCode = postalCode;
			a.__City = city;
			a.__County = GetCS(MessageCode.KithCode.code_3402_Kommunenummer, county);
			a.__Country = GetCS(MessageCode.KithCode.code_9043_Landkoder, country);
			if (cityDistr != null)
			{
				a.__CityDistr = new CS();
				a.__CityDistr.__V = MessageCode.GetFullOID(cityDistr);
				a.__CityDistr.__DN = cityDistrText;
			}
			ap.Address = a;
			PushTarget(a);
		}

		/// <summary>
		/// Returns one tele address per call through the parent's enumerator. At the end it resets
		/// the enumerator and returns false, so the next call starts over. A null entry returns
		/// true with a null address, and a parent without an enumerator returns false at once.
		/// </summary>
		public virtual bool GetNextTeleAddress(out string teleAddress)
		{
			teleAddress = null;

			ITeleAddressCollectionParent ta = GetTarget<ITeleAddressCollectionParent>();
			System.Collections.IEnumerator i = ta.TeleAddressEnumerator;
			if (i == null)
				return false;
			if (!i.MoveNext())
			{
				i.Reset();
				return false;
			}

			URL tele = (URL)i.Current;
			if (tele != null)
			{
				teleAddress = tele.__V;
			}
			return true;
		}

		/// <summary>
		/// Appends a URL to the targeted parent and creates the collection on first use. The stack
		/// is not changed.
		/// </summary>
		public virtual void AddTeleAddress(string teleAddress)
		{
			ITeleAddressCollectionParent ta = GetTarget<ITeleAddressCollectionParent>();

			if (ta.TeleAddressCollection == null)
				ta.TeleAddressCollection = new URLCollection();

			ta.TeleAddressCollection.Add(new URL(teleAddress));
		}

		/// <summary>
		/// Steps through the targeted patient's precautions, one per call, via GetNext. Returns
		/// false once no further precaution is returned, leaving all outputs null.
		/// </summary>
		public virtual bool GetNextPatientPrecaution(out string precaution, out DateTime? startDateTime, out DateTime? endDateTime)
		{
			// init with null
			precaution = null;
			startDateTime = null;
			endDateTime = null;

			Patient p = GetTarget<Patient>();
			System.Collections.IEnumerator i = p.PatientPrecautionEnumerator;
			PatientPrecaution pp = GetNext<PatientPrecaution>(p.PatientPrecautionCollection, ref i);

			if (pp != null)
			{
				precaution = pp.__Precaution;
				startDateTime = GetTSValue(pp.__StartDateTime);
				endDateTime = GetTSValue(pp.__EndDateTime);
			}
			return pp != null;
		}

		public virtual void GetRequester(out string role, out string comMethod)
		{
			role = null;
			comMethod = null;

			Requester req = GetTarget<Requester>();
			if (req == null)
				return;

			role = GetCSValue(req.__Role);
			comMethod = GetCSValue(req.__ComMethod);
		}

		/// <summary>
		/// The role is always REQ with its fixed display text; only the communication method is
		/// coded from the argument. Any existing requester is replaced, and the new one is pushed.
		/// </summary>
		public virtual void AddRequesterTarget(string comMethod)
		{
			IRequesterParent rp = GetTarget<IRequesterParent>();
			Requester req = new Requester();

			req.__Role = new CS();
			req.__Role.__V = "REQ";
			req.__Role.__DN = "Rekvirent";
			req.__ComMethod = GetCS(MessageCode.KithCode.code_8235_Kommunikasjonsmetode, comMethod);
			rp.Requester = req;
			PushTarget(req);
		}

		public virtual void GetServProvider(out string role, out string comMethod)
		{
			// init with null
			role = null;
			comMethod = null;

			ServProvider sp = GetTarget<ServProvider>();
			if (sp == null)
				return;

			role = GetCSValue(sp.__Role);
			comMethod = GetCSValue(sp.__ComMethod);
		}

		/// <summary>
		/// Same pattern as AddRequesterTarget, with the fixed role SPR.
		/// </summary>
		public virtual void AddServProviderTarget(string comMethod)
		{
			IServProviderParent sp = GetTarget<IServProviderParent>();
			ServProvider s = new ServProvider();

			s.__Role = new CS();
			s.__Role.__V = "SPR";
			s.__Role.__DN = "Tjenesteyter";
			s.__ComMethod = GetCS(MessageCode.KithCode.code_8235_Kommunikasjonsmetode, comMethod);
			sp.ServProvider = s;
			PushTarget(s);
		}

		public virtual void GetRelServProvider(out string relation, out string role)
		{
			// init with null
			relation = null;
			role = null;

			RelServProvider rsp = GetTarget<RelServProvider>();
			if (rsp == null)
				return;

			relation = GetCSValue(rsp.__Relation);
			role = GetCSValue(rsp.__Role);
		}

		/// <summary>
		/// Adds to the parent's related service providers rather than replacing them, creating the
		/// collection on first use. The element returned by Add is what gets pushed.
		/// </summary>
		public virtual void AddRelServProviderTarget(string relation, string role)
		{
			IRelServProviderCollectionParent rp = GetTarget<IRelServProviderCollectionParent>();
			RelServProvider rs = new RelServProvider();

			rs.__Relation = GetCS(MessageCode.KithCode.code_8254_TypeRelasjon, relation);
			rs.__Role = GetCS(MessageCode.KithCode.code_7301_Rolle_til_helsetjenesteenhet, role);
			if (rp.RelServProviderCollection == null)
				rp.RelServProviderCollection = new RelServProviderCollection();
			PushTarget(rp.RelServProviderCollection.Add(rs));
		}

		/// <summary>
		/// Dereferences the targeted HCP directly, so an HCP must be on the stack. The two flags
		/// tell callers whether the HCP holds an Inst or an HCProf. GetTopOrg, GetOrgAndDept,
		/// GetOrgAndDeptWithHER, GetAllOrgIdsFromHCP and GetPerson choose their branch by them.
		/// </summary>
		public virtual void GetHCP(out string medSpeciality, out string partyIdByRequester, out string partyIdByServProv, out bool isInst, out bool isHCProf)
		{
			HCP hcp = GetTarget<HCP>();
			medSpeciality = GetCVValue(hcp.__MedSpecialty);
			partyIdByRequester = hcp.__PartyIdByRequester;
			partyIdByServProv = hcp.__PartyIdByServProv;
			isInst = hcp.__Inst != null;
			isHCProf = hcp.__HCProf != null;
		}

		/// <summary>
		/// Only the two party ids are stored. The new HCP replaces any existing one on the parent
		/// and is pushed, so that an Inst or HCProf can be added under it.
		/// </summary>
		public virtual void AddHCPTarget(string medSpeciality, string partyIdByRequester, string partyIdByServProv)
		{
			IHCPParent hp = GetTarget<IHCPParent>();
			HCP hcp = new HCP();

			hcp.__PartyIdByRequester = partyIdByRequester;
			hcp.__PartyIdByServProv = partyIdByServProv;
			hp.Hcp = hcp;
			PushTarget(hcp);
		}

		/// <summary>
		/// Not virtual. It returns the Inst itself so that callers can reset its department
		/// enumerator after a scan.
		/// </summary>
		public Inst GetInst(out string name, out string type, out string id, out string typeId)
		{
			Inst inst = GetTarget<Inst>();
			name = inst.__Name;
			type = GetCSValue(inst.__Type);
			id = inst.__Id;
			typeId = GetCSValue(inst.__TypeId);
			return inst;
		}

		/// <summary>
		/// An id without a type id is rejected before anything changes. For example, id 123 with a
		/// null or empty typeId throws MandatoryTagMissingException, while a null id accepts any
		/// typeId. The new Inst replaces the parent's Inst and is pushed.
		/// </summary>
		public virtual void AddInstTarget(string name, string type, string id, string typeId)
		{
			if (id != null && string.IsNullOrEmpty(typeId))
				throw new MandatoryTagMissingException("Optional element id used, so typeid is necessary, but missing. (AddInst)");

			IInstParent ip = GetTarget<IInstParent>();
			Inst i = new Inst();

			i.__Name = name;
			i.__Id = id;
			i.__TypeId = GetCS(MessageCode.KithCode.code_8268_TypeIdentifikasjon, typeId);
			ip.Inst = i;
			PushTarget(i);
		}

		public virtual void GetHCProf(out string type, out string position, out string name, out string id, out string typeId)
		{
			HCProf hp = GetTarget<HCProf>();
			type = GetCSValue(hp.__Type);
			position = GetCVValue(hp.__Position);
			name = hp.__Name;
			id = hp.__Id;
			typeId = GetCSValue(hp.__TypeId);
		}

		/// <summary>
		/// The new HCProf replaces any existing one and is pushed. Its type is coded as a health
		/// personnel category, and its id type uses the same code system as the other ids.
		/// </summary>
		public virtual void AddHCProfTarget(string type, string position, string name, string id, string typeId)
		{
			IHCProfParent hp = GetTarget<IHCProfParent>();
			HCProf h = new HCProf();

			h.__Type = GetCS(MessageCode.KithCode.code_9060_KategoriHelsepersonell, type);
			h.__Name = name;
			h.__Id = id;
			h.__TypeId = GetCS(MessageCode.KithCode.code_8268_TypeIdentifikasjon, typeId);
			hp.HCProf = h;
			PushTarget(h);
		}

		public virtual void GetDept(out string type, out string name, out string id, out string typeId)
		{
			Dept d = GetTarget<Dept>();
			type = GetCSValue(d.__Type);
			name = d.__Name;
			id = d.__Id;
			typeId = GetCSValue(d.__TypeId);
		}

		/// <summary>
		/// Appends a department, creating the collection on first use, and pushes it.
		/// TargetNextDept or StepOut leaves it again.
		/// </summary>
		public virtual void AddDeptTarget(string type, string name, string id, string typeId)
		{
			IDeptCollectionParent dc = GetTarget<IDeptCollectionParent>();
			Dept d = new Dept();

			d.__Name = name;
			d.__Id = id;
			d.__TypeId = GetCS(MessageCode.KithCode.code_8268_TypeIdentifikasjon, typeId);
			if (dc.DeptCollection == null)
				dc.DeptCollection = new DeptCollection();
			PushTarget(dc.DeptCollection.Add(d));
		}

		public virtual void GetHCPerson(out string name, out string id, out string typeId)
		{
			HCPerson hp = GetTarget<HCPerson>();
			name = hp.__Name;
			id = hp.__Id;
			typeId = GetCSValue(hp.__TypeId);
		}

		/// <summary>
		/// Appends a health-care person to the targeted parent, creating the collection on first
		/// use, and pushes the added element.
		/// </summary>
		public virtual void AddHCPersonTarget(string name, string id, string typeId)
		{
			IHCPersonCollectionParent hc = GetTarget<IHCPersonCollectionParent>();
			HCPerson hp = new HCPerson();

			hp.__Name = name;
			hp.__Id = id;
			hp.__TypeId = GetCS(MessageCode.KithCode.code_8268_TypeIdentifikasjon, typeId);
			if (hc.HCPersonCollection == null)
				hc.HCPersonCollection = new HCPersonCollection();
			PushTarget(hc.HCPersonCollection.Add(hp));
		}

		/// <summary>
		/// Returns one additional id per call from the targeted parent's enumerator. At the end it
		/// resets the enumerator and returns false, so draining it once makes the next walk start
		/// at the first id; the private helpers above rely on this. A null entry returns true with
		/// both outputs null.
		/// </summary>
		public virtual bool GetNextAdditionalId(out string id, out string type)
		{
			// init with null
			id = null;
			type = null;

			IAdditionalIdCollectionParent ac = GetTarget<IAdditionalIdCollectionParent>();
			System.Collections.IEnumerator i = ac.AdditionalIdEnumerator;
			if (i == null)
				return false;
			if (!i.MoveNext())
			{
				i.Reset();
				return false;
			}
			AdditionalId ai = (AdditionalId)i.Current;

			if (ai != null)
			{
				id = ai.__Id;
				type = GetCSValue(ai.__Type);
			}
			return true;
		}

		/// <summary>
		/// Appends without pushing, so several ids can be added to the same parent in a row.
		/// </summary>
		public virtual void AddAdditionalId(string id, string type)
		{
			IAdditionalIdCollectionParent ac = GetTarget<IAdditionalIdCollectionParent>();
			AdditionalId ai = new AdditionalId();

			ai.__Id = id;
			ai.__Type = GetCS(MessageCode.KithCode.code_8268_TypeIdentifikasjon, type);
			if (ac.AdditionalIdCollection == null)
				ac.AdditionalIdCollection = new AdditionalIdCollection();
			ac.AdditionalIdCollection.Add(ai);
		}

		public virtual void GetPatientRelParty(out string relation, out string name, out string relPartyOffId)
		{
			PatientRelParty pr = GetTarget<PatientRelParty>();
			relation = GetCSValue(pr.__Relation);
			name = pr.__Name;
			relPartyOffId = pr.__RelPartyOffId;
		}

		/// <summary>
		/// Appends the new related party, creating the collection on first use, and pushes it.
		/// </summary>
		public virtual void AddPatientRelPartyTarget(string relation, string name, string relPartyOffId)
		{
			IPatientRelPartyCollectionParent pp = GetTarget<IPatientRelPartyCollectionParent>();
			PatientRelParty pr = new PatientRelParty();

			pr.__Relation = GetCS(MessageCode.KithCode.code_7317_Pasientrelasjon, relation);
			pr.__Name = name;
			pr.__RelPartyOffId = relPartyOffId;
			if (pp.PatientRelPartyCollection == null)
				pp.PatientRelPartyCollection = new PatientRelPartyCollection();

			PushTarget(pp.PatientRelPartyCollection.Add(pr));
		}

		public virtual void GetPatRelHCP(out string relation, out DateTime? startDateTime, out DateTime? endDateTime, out string role)
		{
			PatRelHCP patRelHCP = GetTarget<PatRelHCP>();
			relation = GetCSValue(patRelHCP.__Relation);
			startDateTime = GetTSValue(patRelHCP.__StartDateTime);
			endDateTime = GetTSValue(patRelHCP.__EndDateTime);
			role = GetCSValue(patRelHCP.__Role);
		}

		/// <summary>
		/// The role is fixed to PRH with its display text, while relation is coded from the
		/// argument. The new element is appended and then pushed.
		/// </summary>
		public virtual void AddPatRelHCPTarget(string relation, DateTime? startDateTime, DateTime? endDateTime)
		{
			IPatRelHCPCollectionParent pp = GetTarget<IPatRelHCPCollectionParent>();
			PatRelHCP patRelHCP = new PatRelHCP();

			patRelHCP.__Relation = GetCS(MessageCode.KithCode.code_7319_Pasientrelasjon, relation);
			patRelHCP.__StartDateTime = GetTS(startDateTime);
			patRelHCP.__EndDateTime = GetTS(endDateTime);
			patRelHCP.__Role = new CS();
			patRelHCP.__Role.__V = "PRH";
			patRelHCP.__Role.__DN = "Pasientrelatert helsetjenesteenhet";

			if (pp.PatRelHCPCollection == null)
				pp.PatRelHCPCollection = new PatRelHCPCollection();

			PushTarget(pp.PatRelHCPCollection.Add(patRelHCP));
		}

		public virtual void GetServReq(out string servType, out DateTime? issueDate, out DateTime? receiptDate, out string reqComment, out string msgDescr, out string id)
		{
			ServReq sr = GetTarget<ServReq>();
			servType = GetCSValue(sr.__ServType);
			issueDate = GetTSValue(sr.__IssueDate);
			receiptDate = GetTSValue(sr.__ReceiptDate);
			reqComment = sr.__ReqComment;
			msgDescr = sr.__MsgDescr;
			id = sr.__Id;
		}

		/// <summary>
		/// Appends a ServReq to the targeted collection parent and pushes it, so that reasons and
		/// diagnoses can be added under it.
		/// </summary>
		public virtual void AddServReqTarget(string servType, DateTime? issueDate, DateTime? receiptDate, string reqComment, string msgDescr, string id)
		{
			IServReqCollectionParent sc = GetTarget<IServReqCollectionParent>();
			ServReq sr = new ServReq();

			sr.__ServType = GetCS(MessageCode.KithCode.code_7309_tjenestetype, servType);
			sr.__IssueDate = GetTS(issueDate);
			sr.__ReceiptDate = GetTS(receiptDate);
			sr.__ReqComment = reqComment;
			sr.__MsgDescr = msgDescr;
			sr.__Id = id;
			if (sc.ServReqCollection == null)
				sc.ServReqCollection = new ServReqCollection();
			PushTarget(sc.ServReqCollection.Add(sr));
		}

		/// <summary>
		/// The has* flags only report whether the planned and reported sub-elements exist.
		/// TargetPlannedEvent and GetReportedEvent read their content.
		/// </summary>
		public virtual void GetEvent(out string servType, out string recipient, out string priority, out string admOutcome, out string expDuration, out string id, out bool hasPlannedEvent, out bool hasReportedEvent)
		{
			Event e = GetTarget<Event>();
			servType = GetCSValue(e.__ServType);
			recipient = GetCSValue(e.__Recipient);
			priority = GetCSValue(e.__Priority);
			admOutcome = GetCSValue(e.__AdmOutcome);
			expDuration = GetPQValue(e.__ExpDuration);
			id = e.__Id;
			hasReportedEvent = e.__ReportedEvent != null;
			hasPlannedEvent = e.__PlannedEvent != null;
		}

		/// <summary>
		/// expDurationKode is the unit for expDuration, coded with the time unit code system. The
		/// event is appended and pushed.
		/// </summary>
		public virtual void AddEventTarget(string servType, string recipient, string priority, string admOutcome, string expDuration, string expDurationKode, string id)
		{
			IEventCollectionParent ec = GetTarget<IEventCollectionParent>();
			Event e = new Event();

			e.__ServType = GetCS(MessageCode.KithCode.code_7309_tjenestetype, servType);
			e.__Recipient = GetCS(MessageCode.KithCode.code_8250_MottagerAvYttTjeneste, recipient);
			e.__Priority = GetCS(MessageCode.KithCode.code_7302_InternHastegrad, priority);
			e.__AdmOutcome = GetCS(MessageCode.KithCode.code_7300_UtskrevetTil, admOutcome);
			e.__ExpDuration = GetPQ(expDuration, MessageCode.KithCode.code_9081_Tidsenhet, expDurationKode);
			e.__Id = id;
			if (ec.EventCollection == null)
				ec.EventCollection = new EventCollection();

			PushTarget(ec.EventCollection.Add(e));
		}

		/// <summary>
		/// Pushes the event's PlannedEvent, which may be absent; hasPlannedEvent from GetEvent
		/// tells beforehand whether it exists.
		/// </summary>
		public virtual void TargetPlannedEvent()
		{
			Event e = GetTarget<Event>();
			PushTarget(e.__PlannedEvent);
		}

		public virtual void GetPlannedEvent(out string planningStage, out string statusOfPlan, out string planComment, out DateTime? planningDate, out DateTime? scheduledDate, out string adviceSendTo, out string expectedDelay, out string commentExpDuration, out string preparation, out string advice)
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

		/// <summary>
		/// Both planningStage and statusOfPlan use the activity status code system, and
		/// expectedDelayKode is the unit for expectedDelay. Any planned event on the Event is
		/// replaced, and the new one is pushed.
		/// </summary>
		public virtual void AddPlannedEventTarget(string planningStage, string statusOfPlan, string planComment, DateTime? planningDate, DateTime? scheduledDate, string adviceSentTo, string expectedDelay, string expectedDelayKode, string commentExpDuration, string preparation, string advice)
		{
			Event e = GetTarget<Event>();
			PlannedEvent pe = new PlannedEvent();

			pe.__PlanningStage = GetCS(MessageCode.KithCode.code_8230_StatusTilAktivitetEllerTjeneste, planningStage);
			pe.__StatusOfPlan = GetCS(MessageCode.KithCode.code_8230_StatusTilAktivitetEllerTjeneste, statusOfPlan);
			pe.__PlanComment = planComment;
			pe.__PlanningDate = GetTS(planningDate);
			pe.__ScheduledDate = GetTS(scheduledDate);
			pe.__AdviceSentTo = GetCS(MessageCode.KithCode.code_8252_RaadGittTil, adviceSentTo);
			pe.__ExpectedDelay = GetPQ(expectedDelay, MessageCode.KithCode.code_9085_Maaleenhet, expectedDelayKode);
			pe.__CommentExpDuration = commentExpDuration;
			pe.__Preparation = preparation;
			pe.__Advice = advice;
			e.__PlannedEvent = pe;
			PushTarget(pe);
		}

		/// <summary>
		/// All outputs are null when the PlannedEvent has no transport arrangement.
		/// </summary>
		public virtual void GetTransportArr(out string responsibility, out string status, out string transportRequirement, out string escortRequired, out string comment)
		{
			PlannedEvent pe = GetTarget<PlannedEvent>();
			TransportArr transport = pe.__TransportArr;
			if (transport == null)
			{
				comment = null;
				escortRequired = null;
				transportRequirement = null;
				status = null;
				responsibility = null;
				return;
			}
			responsibility = GetCSValue(transport.__Responsibility);
			status = GetCSValue(transport.__Status);
			transportRequirement = GetCVValue(transport.__TransportRequirement);
			escortRequired = GetCSValue(transport.__EscortRequired);
			comment = transport.__Comment;
		}

		/// <summary>
		/// Sets the transport arrangement on the targeted PlannedEvent, replacing any earlier one,
		/// without pushing it.
		/// </summary>
		public virtual void AddTransportArr(string responsibility, string status, string transportRequirement, string escortRequired, string comment)
		{
			PlannedEvent pe = GetTarget<PlannedEvent>();
			TransportArr transport = new TransportArr();

			transport.__Responsibility = GetCS(MessageCode.KithCode.code_8249_Transportansvarlig, responsibility);
			transport.__Status = GetCS(MessageCode.KithCode.code_8230_StatusTilAktivitetEllerTjeneste, status);
			transport.__EscortRequired = GetCS(MessageCode.KithCode.code_8247_BehovForledsagelse, escortRequired);
			transport.__Comment = comment;
			pe.__TransportArr = transport;
		}

		/// <summary>
		/// Get details of reported event (äkstuell).
		/// </summary>
		/// <param name="startDateTime"></param>
		/// <param name="endDateTime"></param>
		/// <returns></returns>
		public virtual void GetReportedEvent(out DateTime? startDateTime, out DateTime? endDateTime)
		{
			// init with null
			startDateTime = null;
			endDateTime = null;

			IReportedEventParent rp = GetTarget<IReportedEventParent>();
			ReportedEvent reported = rp.ReportedEvent;
			// An absent reported event leaves both dates null.
			if (reported == null)
				return;
			startDateTime = GetTSValue(reported.__StartDateTime);
			endDateTime = GetTSValue(reported.__EndDateTime);
		}

		/// <summary>
		/// Add details of reported event.
		/// </summary>
		/// <param name="startDateTime"></param>
		/// <param name="endDateTime"></param>
		/// <returns></returns>
		public virtual void AddReportedEvent(DateTime? startDateTime, DateTime? endDateTime)
		{
			// Replaces any reported event on the parent and does not push the new one.
			IReportedEventParent rp = GetTarget<IReportedEventParent>();
			ReportedEvent reported = new ReportedEvent();

			reported.__StartDateTime = GetTS(startDateTime);
			reported.__EndDateTime = GetTS(endDateTime);
			rp.ReportedEvent = reported;
		}

		/// <summary>
		/// Add Service (the details of planned event)
		/// </summary>
		/// <param name="servId"></param>
		/// <param name="medSpeciality"></param>
		/// <param name="admCat"></param>
		public virtual void AddService(string servId, string medSpeciality, string admCat)
		{
			// Epikrise v1.1
			Event e = GetTarget<Event>();
			// Replaces the event's Service; the new Service is not pushed.
			Service s = new Service();

			s.__MedSpecialty = GetCV(MessageCode.KithCode.code_8626_Fagomraade, medSpeciality);
			s.__AdmCat = GetCS(MessageCode.KithCode.code_8240_Kontakttype, admCat);
			e.__Service = s;
		}

		/// <summary>
		/// Get Service (the details of planned event)
		/// </summary>
		/// <param name="servId"></param>
		/// <param name="medSpeciality"></param>
		/// <param name="admCat"></param>
		public virtual void GetService(out string servId, out string medSpeciality, out string admCat)
		{
			Event e = GetTarget<Event>();
			// Epikrise v1.1
			Service s = e.__Service;
			admCat = GetCSValue(s.__AdmCat);
			medSpeciality = GetCVValue(s.__MedSpecialty);
			servId = GetCVValue(s.__ServId);
		}

		/// <summary>
		/// Add assocciated assRequest.
		/// </summary>
		/// <param name="issueDate"></param>
		/// <param name="msgType"></param>
		/// <param name="id"></param>
		public virtual void AddAssRequest(DateTime? issueDate, string msgType, string id)
		{
			Event e = GetTarget<Event>();
			AssRequest ass = new AssRequest();
			ass.__IssueDate = GetTS(issueDate);
			ass.__MsgType = GetCS(MessageCode.KithCode.code_7315_MeldingstypeS1, msgType);
			ass.__Id = id;
			// InitCollection takes the field by ref, so a missing collection is created on the
			// Event itself before the add.
			CollectionHelper.InitCollection(ref e.__AssRequestCollection);
			e.__AssRequestCollection.Add(ass);
		}

		/// <summary>
		/// Get next assocciated assRequest (enumeration).
		/// </summary>
		/// <param name="issueDate"></param>
		/// <param name="msgType"></param>
		/// <param name="id"></param>
		/// <returns></returns>
		public virtual bool GetNextAssRequest(out DateTime? issueDate, out string msgType, out string id)
		{
			// The next element is fetched before the outputs are cleared. Returns false once
			// GetNext yields no element.
			Event e = GetTarget<Event>();
			IEnumerator i = e.AssRequestEnum;
			AssRequest ret = GetNext<AssRequest>(e.__AssRequestCollection, ref i);

			// init with null
			id = null;
			msgType = null;
			issueDate = null;

			if (ret != null)
			{
				id = ret.__Id;
				msgType = GetCSValue(ret.__MsgType);
				issueDate = GetTSValue(ret.__IssueDate);
			}
			return ret != null;
		}

		/// <summary>
		/// Traget next location for a referred event.
		/// </summary>
		/// <returns></returns>
		public virtual bool TargetNextEventLocation()
		{
			// Pushes the next location when there is one. The event's own enumerator keeps the
			// position between calls.
			Event e = GetTarget<Event>();
			IEnumerator i = e.EventLocationEnum;
			return TargetNext(e.__EventLocationCollection, ref i);
		}

		/// <summary>
		/// Get details of a referred event.
		/// </summary>
		/// <param name="role"></param>
		/// <param name="startDateTime"></param>
		/// <param name="endDateTime"></param>
		/// <returns></returns>
		public virtual void GetEventLocation(out string role, out DateTime? startDateTime, out DateTime? endDateTime)
		{
			EventLocation ret = GetTarget<EventLocation>();
			endDateTime = GetTSValue(ret.__EndDateTime);
			startDateTime = GetTSValue(ret.__StartDateTime);
			role = GetCSValue(ret.__Role);
		}

		/// <summary>
		/// Add details of a referred event (location).
		/// </summary>
		/// <param name="role"></param>
		/// <param name="startDateTime"></param>
		/// <param name="endDateTime"></param>
		/// <returns></returns>
		public virtual void AddEventLocationTarget(string role, DateTime? startDateTime, DateTime? endDateTime)
		{
			// Creates the location collection if needed, then appends and pushes the new location
			// so that TargetLocation or AddLocationTarget can follow.
			Event e = GetTarget<Event>();

			CollectionHelper.InitCollection(ref e.__EventLocationCollection);

			EventLocation eventLocation = new EventLocation();

			eventLocation.__Role = GetCS(MessageCode.KithCode.code_8251_RolleTilLokalitet, role);
			eventLocation.__StartDateTime = GetTS(startDateTime);
			eventLocation.__EndDateTime = GetTS(endDateTime);
			e.__EventLocationCollection.Add(eventLocation);

			PushTarget(eventLocation);
		}

		/// <summary>
		/// Target Location of location detauls
		/// </summary>
		public virtual void TargetLocation()
		{
			EventLocation eventLocation = GetTarget<EventLocation>();
			PushTarget(eventLocation.__Location);
		}

		/// <summary>
		/// Get eventlocation details
		/// </summary>
		/// <param name="type"></param>
		/// <param name="description"></param>
		public virtual void GetLocation(out string type, out string description)
		{
			Location l = GetTarget<Location>();

			// Epikrise v1.1
			description = l.__Description;
			type = GetCSValue(l.__Type);
		}

		/// <summary>
		/// Add event location details
		/// </summary>
		/// <param name="type"></param>
		/// <param name="description"></param>
		public virtual void AddLocationTarget(string type, string description)
		{
			// Replaces the EventLocation's Location and pushes it so that AddSubLocation can
			// follow.
			EventLocation el = GetTarget<EventLocation>();
			Location l = new Location();

			// Epikrise v1.1
			l.__Type = GetCS(MessageCode.KithCode.code_8237_Location, type);
			l.__Description = description;
			el.__Location = l;

			PushTarget(l);
		}

		/// <summary>
		/// Target next subLocation from Location (enumeration).
		/// </summary>
		/// <returns></returns>
		public virtual bool GetNextSubLocation(out string type, out string place)
		{
			// init with null
			Location l = GetTarget<Location>();
			IEnumerator i = l.SubLocationEnum;
			SubLocation sl = GetNext<SubLocation>(l.__SubLocationCollection, ref i);
			place = null;
			type = null;

			if (sl != null)
			{
				place = sl.__Place;
				type = GetCSValue(sl.__Type);
			}
			return sl != null;
		}

		/// <summary>
		/// Add subLocation to location
		/// </summary>
		/// <param name="type"></param>
		/// <param name="place"></param>
		public virtual void AddSubLocation(string type, string place)
		{
			Location l = GetTarget<Location>();
			SubLocation sl = new SubLocation();

			// Epikrise v1.1
			sl.__Type = GetCS(MessageCode.KithCode.code_8242_SubLocation, type);
			sl.__Place = place;
			// Appends the sub-location without pushing it.
			CollectionHelper.InitCollection(ref l.__SubLocationCollection);
			l.__SubLocationCollection.Add(sl);
		}

		/// <summary>
		/// Target next inf item by event (enumeration).
		/// </summary>
		/// <returns></returns>
		public virtual bool TargetNextInfItem()
		{
			Event e = GetTarget<Event>();
			IEnumerator i = e.InfItemEnum;
			return TargetNext(e.__InfItemCollection, ref i);
		}

		/// <summary>
		/// Get all details of infItem.
		/// </summary>
		/// <param name="type"></param>
		/// <param name="startDateTime"></param>
		/// <param name="endDateTime"></param>
		/// <param name="orgDate"></param>
		/// <param name="hasResultItem"></param>
		/// <param name="hasMedication"></param>
		/// <param name="hasObservation"></param>
		/// <returns></returns>
		public virtual void GetInfItem(out string type, out DateTime? startDateTime, out DateTime? endDateTime, out DateTime? orgDate, out bool hasResultItem, out bool hasMedication, out bool hasObservation)
		{
			// The has* flags report which of the result, medication and observation children exist
			// before any Target* call reaches them.
			InfItem inf = GetTarget<InfItem>();
			orgDate = GetTSValue(inf.__OrgDate);
			endDateTime = GetTSValue(inf.__EndDateTime);
			startDateTime = GetTSValue(inf.__StartDateTime);
			type = GetCSValue(inf.__Type);
			hasResultItem = inf.__ResultItem != null;
			hasMedication = inf.__Medication != null;
			hasObservation = inf.__Observation != null;
		}

		/// <summary>
		/// Add infItem (a result) to the event (a request), but not the other way around.
		/// </summary>
		/// <param name="type"></param>
		/// <param name="startDateTime"></param>
		/// <param name="endDateTime"></param>
		/// <param name="orgDate"></param>
		public virtual void AddInfItemTarget(string type, DateTime? startDateTime, DateTime? endDateTime, DateTime? orgDate)
		{
			// Appends the new InfItem to the event's collection, creating it if needed, and pushes
			// it.
			Event e = GetTarget<Event>();
			InfItem inf = new InfItem();

			inf.__Type = GetCS(MessageCode.KithCode.code_8233_KliniskOpplysning, type);
			inf.__StartDateTime = GetTS(startDateTime);
			inf.__EndDateTime = GetTS(endDateTime);
			inf.__OrgDate = GetTS(orgDate);
			CollectionHelper.InitCollection(ref e.__InfItemCollection);
			e.__InfItemCollection.Add(inf);

			PushTarget(inf);
		}

		/// <summary>
		/// Target result item (structured result).
		/// </summary>
		/// <returns></returns>
		public virtual void TargetResultItem()
		{
			InfItem inf = GetTarget<InfItem>();
			PushTarget(inf.__ResultItem);
		}

		/// <summary>
		/// Get the details of resultItem.
		/// </summary>
		/// <param name="servType"></param>
		/// <param name="invDate"></param>
		/// <param name="comment"></param>
		/// <param name="devResultInd"></param>
		/// <param name="hasTextResult"></param>
		/// <param name="hasInterval"></param>
		/// <param name="hasNumRestult"></param>
		/// <param name="hasDateResult"></param>
		/// <returns></returns>
		public virtual void GetResultItem(out string servType, out DateTime? invDate, out string comment, out string devResultInd, out bool hasTextResult, out bool hasInterval, out bool hasNumRestult, out bool hasDateResult)
		{
			// The has* flags only report which result forms are present; their values are read
			// with the matching Get* methods.
			ResultItem result = GetTarget<ResultItem>();
			devResultInd = GetCSValue(result.__DevResultInd);
			comment = result.__Comment;
			invDate = GetTSValue(result.__InvDate);
			servType = GetCSValue(result.__ServType);
			hasTextResult = result.__TextResult != null;
			hasInterval = result.__Interval != null;
			hasNumRestult = result.__NumResult != null;
			hasDateResult = result.__DateResult != null;
		}

		/// <summary>
		/// Add details of ResultItem.
		/// </summary>
		/// <param name="servType"></param>
		/// <param name="invDate"></param>
		/// <param name="comment"></param>
		/// <param name="devResultInd"></param>
		public virtual void AddResultItemTarget(string servType, DateTime? invDate, string comment, string devResultInd)
		{
			InfItem inf = GetTarget<InfItem>();
			ResultItem resultItem = new ResultItem();

			resultItem.__ServType = GetCS(MessageCode.KithCode.code_7309_tjenestetype, servType);
			resultItem.__InvDate = GetTS(invDate);
			resultItem.__Comment = comment;
			inf.__ResultItem = resultItem;

			PushTarget(resultItem);
		}

		/// <summary>
		/// Target textResult, a table that contains text results.
		/// </summary>
		/// <returns></returns>
		public virtual void TargetTextResult()
		{
			ResultItem ri = GetTarget<ResultItem>();
			PushTarget(ri.__TextResult);
		}

		/// <summary>
		/// Add textResult to ResultItem.
		/// </summary>
		/// <returns></returns>
		public virtual void AddTextResultTarget()
		{
			// Always creates a new, empty TextResult, replacing any earlier one, and pushes it so
			// that AddResultTarget can fill it.
			ResultItem ri = GetTarget<ResultItem>();
			// Epikrise v1.1, minOccurs = 0
			TextResult textResult = new TextResult();
			ri.__TextResult = textResult;

			PushTarget(textResult);
		}

		/// <summary>
		/// Target result (next result), result is a result formatted as text.
		/// </summary>
		/// <returns></returns>
		public virtual bool TargetResult()
		{
			// Passes on PushTarget's result, so the caller can tell whether the TextResult had a
			// Result to target.
			TextResult textR = GetTarget<TextResult>();
			// Epikrise v1.1, minOccurs = 0
			return PushTarget(textR.__Result);
		}

		/// <summary>
		/// Get result of ResultItem.
		/// </summary>
		/// <param name="heading"></param>
		/// <param name="textResultValue"></param>
		/// <returns></returns>
		public virtual void GetResult(out string heading, out string textResultValue)
		{
			Result result = GetTarget<Result>();

			// Epikrise v1.1
			heading = GetCSValue(result.__Heading);
			// Null stays null; any other stored value is converted with ToString.
			textResultValue = result.__TextResultValue != null ? result.__TextResultValue.ToString() : null;
		}

		/// <summary>
		/// Add result to ResultItem
		/// </summary>
		/// <param name="heading"></param>
		/// <param name="textResultValue"></param>
		public virtual void AddResultTarget(string heading, string textResultValue)
		{
			// A TextResult holds a single Result, so a second call replaces the first. The new
			// Result is pushed.
			TextResult textResult = GetTarget<TextResult>();
			Result result = new Result();

			// Epikrise v1.1
			result.__Heading = GetCS(MessageCode.KithCode.code_8311_TypeTekstsvarS1, heading);
			result.__TextResultValue = textResultValue;
			textResult.__Result = result;
			PushTarget(result);
		}

		/// <summary>
		/// Get interval of Result.
		/// </summary>
		/// <param name="low"></param>
		/// <param name="high"></param>
		/// <returns></returns>
		public virtual void GetInterval(out string low, out string lowKode, out string high, out string highKode)
		{
			// Each bound comes back as a value plus its unit code.
			Interval inv = GetTarget<Interval>();
			low = GetPQValue(inv.__Low, out lowKode);
			high = GetPQValue(inv.__High, out highKode);
		}

		/// <summary>
		/// Add interval (min and max) of ResultIteam.
		/// </summary>
		/// <param name="low"></param>
		/// <param name="high"></param>
		public virtual void AddInterval(string low, string lowKode, string high, string highKode)
		{
			// Both bounds use the measurement unit code system. The interval replaces any earlier
			// one and is not pushed.
			ResultItem ri = GetTarget<ResultItem>();
			Interval inv = new Interval();

			inv.__Low = GetPQ(low, MessageCode.KithCode.code_9085_Maaleenhet, lowKode);
			inv.__High = GetPQ(high, MessageCode.KithCode.code_9085_Maaleenhet, highKode);
			ri.__Interval = inv;
		}

		/// <summary>
		/// Get the details of numResult
		/// </summary>
		/// <param name="arithmeticComp"></param>
		/// <param name="numResultValue"></param>
		/// <returns></returns>
		public virtual void GetNumResult(out string arithmeticComp, out string numResultValue, out string numResultValueKode)
		{
			NumResult nr = GetTarget<NumResult>();
			numResultValue = GetPQValue(nr.__NumResultValue, out numResultValueKode);
			arithmeticComp = GetCSValue(nr.__ArithmeticComp);
		}

		/// <summary>
		/// Add numeric result.
		/// </summary>
		/// <param name="arithmeticComp"></param>
		/// <param name="numResultValue"></param>
		public virtual void AddNumResult(string arithmeticComp, string numResultValue, string numResultValueKode)
		{
			ResultItem ri = GetTarget<ResultItem>();
			NumResult nr = new NumResult();

			nr.__ArithmeticComp = GetCS(MessageCode.KithCode.code_1203_ForholdsOperatorer, arithmeticComp);
			nr.__NumResultValue = GetPQ(numResultValue, MessageCode.KithCode.code_9085_Maaleenhet, numResultValueKode);
			ri.__NumResult = nr;
		}

		/// <summary>
		/// Get details of dateResult
		/// </summary>
		/// <param name="dateResultValue"></param>
		/// <returns></returns>
		public virtual void GetDateResult(out DateTime? dateResultValue)
		{
			DateResult dr = GetTarget<DateResult>();
			dateResultValue = GetTSValue(dr.__DateResultValue);
		}

		/// <summary>
		/// Add date result
		/// </summary>
		/// <param name="dateResultValue"></param>
		public virtual void AddDateResult(DateTime? dateResultValue)
		{
			ResultItem ri = GetTarget<ResultItem>();
			DateResult dr = new DateResult();

			dr.__DateResultValue = GetTS(dateResultValue);
			ri.__DateResult = dr;
		}

		/// <summary>
		/// Target ClinInv - clinical investigation.
		/// </summary>
		/// <returns></returns>
		public virtual void TargetClinInv()
		{
			ResultItem ri = GetTarget<ResultItem>();
			PushTarget(ri.__ClinInv);
		}

		/// <summary>
		/// Get details of clinical investigation
		/// </summary>
		/// <param name="id"></param>
		/// <param name="idKodeverk"></param>
		public virtual void GetClinInv(out string id, out string idKodeverk)
		{
			// Returns the CV's value and its code system separately.
			ClinInv ci = GetTarget<ClinInv>();
			id = GetCVValue(ci.__Id);
			idKodeverk = GetCVKodeverk(ci.__Id);
		}

		/// <summary>
		/// Add clinical investigation.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="idKodeverk"></param>
		public virtual void AddClinInvTarget(string id, string idKodeverk)
		{
			// Builds the CV by hand, with the value as given and the code system from
			// MessageCode.GetFullOID(idKodeverk). The ClinInv replaces any earlier one and is
			// pushed so that AddSpec can follow.
			ResultItem ri = GetTarget<ResultItem>();
			ClinInv ci = new ClinInv();
			CV aCV = new CV();

			aCV.__V = id;
			aCV.__S = MessageCode.GetFullOID(idKodeverk);
			ci.__Id = aCV;
			ri.__ClinInv = ci;
			PushTarget(ci);
		}

		/// <summary>
		/// Target next Specification (a value or attribute of clinical investigation).
		/// </summary>
		/// <returns></returns>
		public virtual bool GetNextSpec(out string spec, out string specKodeverk)
		{
			// Steps through the ClinInv's specifications one per call. Returns false when GetNext
			// yields nothing, leaving both outputs null.
			ClinInv ci = GetTarget<ClinInv>();
			IEnumerator j = ci.SpecEnum;
			CV aCV = GetNext<CV>(ci.__SpecCollection, ref j);

			// init with null
			spec = null;
			specKodeverk = null;

			if (aCV != null)
			{
				spec = GetCVValue(aCV);
				specKodeverk = GetCVKodeverk(aCV);
			}
			return aCV != null;
		}

		/// <summary>
		/// Add specification (attributes to clinical investigation).
		/// </summary>
		/// <param name="spec"></param>
		/// <param name="specKodeverk"></param>
		public virtual void AddSpec(string spec, string specKodeverk)
		{
			// Appends a specification CV built the same way as in AddClinInvTarget, without
			// pushing it.
			ClinInv ci = GetTarget<ClinInv>();
			CV aCV = new CV();

			aCV.__V = spec;
			aCV.__S = MessageCode.GetFullOID(specKodeverk);
			CollectionHelper.InitCollection(ref ci.__SpecCollection);
			ci.__SpecCollection.Add(aCV);
		}

		public virtual bool TargetDiagComment()
		{
			ResultItem ri = GetTarget<ResultItem>();
			return PushTarget(ri.__DiagComment);
		}

		/// <summary>
		/// Convenience overload that discards the code system.
		/// </summary>
		public virtual void GetDiagComment(out string concept)
		{
			string nah;
			GetDiagComment(out concept, out nah);
		}

		public virtual void GetDiagComment(out string concept, out string conceptKodeverk)
		{
			DiagComment d = GetTarget<DiagComment>();
			GetCV(d.__Concept, out concept, out conceptKodeverk);
		}

		/// <summary>
		/// Defaults the code system to ICD-10, passed as the enum's numeric value in string form.
		/// </summary>
		public virtual void AddDiagCommentTarget(string concept)
		{
			AddDiagCommentTarget(concept, ((int)MessageCode.KithCode.code_7110_Icd10).ToString());
		}

		public virtual void AddDiagCommentTarget(string concept, string conceptKodeverk)
		{
			// GetCV takes the code system first and the concept second. The comment replaces any
			// earlier one and is pushed.
			ResultItem ri = GetTarget<ResultItem>();
			DiagComment d = new DiagComment();

			d.__Concept = GetCV(conceptKodeverk, concept);
			ri.__DiagComment = d;
			PushTarget(d);
		}

		public virtual void GetMedication(out string drugId, out string dosageCoded, out string comment, out string status, out string form, out string routeOfAdm, out string intendedDuration, out string intendedDurationKode, out string quantitySupplied, out string quantitySuppliedKode, out string unitDose, out string unitDoseKode, out string dosageText)
		{
			// Each PQ comes back as a value plus its unit code, and coded fields as their CV or CS
			// values.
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

		/// <summary>
		/// drugId fills both the value and the display name of DrugId. Each quantity is added only
		/// when its value is non-null, with V marked as specified and the unit code taken as given.
		/// The Medication replaces any earlier one and is not pushed.
		/// </summary>
		public virtual void AddMedication(string drugId, string dosageCoded, string comment, string status, string form, string routeOfAdm, string intendedDuration, string intendedDurationKode, string quantitySupplied, string quantitySuppliedKode, string unitDose, string unitDoseKode, string dosageText)
		{
			InfItem inf = GetTarget<InfItem>();
			Medication med = new Medication();

			CV aCV = new CV();
			aCV.__DN = drugId;
			aCV.__V = drugId;
			med.__DrugId = aCV;

			med.__Comment = comment;
			med.__Status = GetCS(MessageCode.KithCode.code_7307_StatusForMedisinering, status);

			if (intendedDuration != null)
			{
				PQ tmpPQ = new PQ();
				tmpPQ.__V = intendedDuration;
				tmpPQ.__VSpecified = true;
				tmpPQ.__U = intendedDurationKode;
				med.__IntendedDuration = tmpPQ;
			}

			if (quantitySupplied != null)
			{
				PQ tmpPQ = new PQ();
				tmpPQ.__V = quantitySupplied;
				tmpPQ.__VSpecified = true;
				tmpPQ.__U = quantitySuppliedKode;
				med.__QuantitySupplied = tmpPQ;
			}

			if (unitDose != null)
			{
				PQ tmpPQ = new PQ();
				tmpPQ.__V = unitDose;
				tmpPQ.__VSpecified = true;
				tmpPQ.__U = unitDoseKode;
				med.__UnitDose = tmpPQ;
			}

			med.__DosageText = dosageText;
			inf.__Medication = med;
		}

		/// <summary>
		/// Target Observation of infItem
		/// </summary>
		public virtual void TargetObservation()
		{
			// Pushes the InfItem's Observation; hasObservation from GetInfItem tells beforehand
			// whether it exists.
			InfItem inf = GetTarget<InfItem>();
			PushTarget(inf.__Observation);
		}

		public virtual void GetObservation(out string description, out string comment)
		{
			Observation obs = GetTarget<Observation>();

			// v1.1
			description = obs.__Description != null ? obs.__Description.ToString() : null;
			comment = obs.__Comment;
		}

		/// <summary>
		/// Replaces the InfItem's Observation and pushes the new one, so that a coded description
		/// or comments can be added under it.
		/// </summary>
		public virtual void AddObservationTarget(string description, string comment)
		{
			InfItem inf = GetTarget<InfItem>();
			Observation obs = new Observation();

			// v1.1
			obs.__Description = description;
			obs.__Comment = comment;
			inf.__Observation = obs;
			PushTarget(obs);
		}

		/// <summary>
		/// Target codedDescr, a description that includes codedValue (RF-2009-00029).
		/// </summary>
		/// <returns></returns>
		public virtual void TargetCodedDescr()
		{
			// Pushes the observation's coded description; the element may be absent.
			Observation obs = GetTarget<Observation>();
			PushTarget(obs.__CodedDescr);
		}

		/// <summary>
		/// Get the details of codedDescr.
		/// </summary>
		/// <param name="concept"></param>
		public virtual void GetCodedDescr(out string concept)
		{
			string nah;
			GetCodedDescr(out concept, out nah);
		}

		public virtual void GetCodedDescr(out string concept, out string conceptKodeverk)
		{
			CodedDescr cd = GetTarget<CodedDescr>();
			GetCV(cd.__Concept, out concept, out conceptKodeverk);
		}

		/// <summary>
		/// Add a codedDescr.
		/// </summary>
		/// <param name="concept"></param>
		public virtual void AddCodedDescrTarget(string concept)
		{
			// Defaults the code system to ICD-10, as AddDiagCommentTarget does.
			AddCodedDescrTarget(concept, ((int)MessageCode.KithCode.code_7110_Icd10).ToString());
		}

		public virtual void AddCodedDescrTarget(string concept, string conceptKodeverk)
		{
			Observation obs = GetTarget<Observation>();
			CodedDescr cd = new CodedDescr();

			cd.__Concept = GetCV(conceptKodeverk, concept);
			obs.__CodedDescr = cd;
			PushTarget(cd);
		}

		/// <summary>
		/// Target comment, a comment to an observation.
		/// </summary>
		/// <returns></returns>
		public virtual bool TargetNextComment()
		{
			// Works on any targeted ICommentCollectionParent, not only on observations.
			ICommentCollectionParent icp = GetTarget<ICommentCollectionParent>();
			IEnumerator i = icp.CommentEnum;
			return TargetNext(icp.CommentCollection, ref i);
		}

		/// <summary>
		/// Get a comment.
		/// </summary>
		/// <param name="heading"></param>
		/// <param name="textResultValue"></param>
		/// <returns></returns>
		public virtual void GetComment(out string heading, out string textResultValue)
		{
			Comment comment = GetTarget<Comment>();

			// v1.1
			textResultValue = comment.__TextResultValue != null ? comment.__TextResultValue.ToString() : null;
			heading = GetCSValue(comment.__Heading);
		}

		/// <summary>
		/// Add a comment to an observation.
		/// </summary>
		/// <param name="heading"></param>
		/// <param name="textResultValue"></param>
		public virtual void AddCommentTarget(string heading, string textResultValue)
		{
			ICommentCollectionParent icp = GetTarget<ICommentCollectionParent>();
			Comment comment = new Comment();

			// v1.1
			comment.__Heading = GetCS(MessageCode.KithCode.code_8311_TypeTekstsvarS1, heading);
			comment.__TextResultValue = textResultValue;
			if (icp.CommentCollection == null)
				icp.CommentCollection = new CommentCollection();
			// Creates the comment collection on first use, then appends the comment and pushes the
			// added element.
			PushTarget(icp.CommentCollection.Add(comment));
		}

		/// <summary>
		/// Target comment, a comment to an observation.
		/// </summary>
		/// <returns></returns>
		public virtual bool TargetNextCodedComment()
		{
			// Coded comments are enumerated on the Event, not on an observation.
			Event e = GetTarget<Event>();
			IEnumerator i = e.CodedCommentEnum;
			return TargetNext(e.__CodedCommentCollection, ref i);
		}

		public virtual void GetCodedComment(out string concept)
		{
			string nah;
			GetCodedComment(out concept, out nah);
		}

		public virtual void GetCodedComment(out string concept, out string conceptKodeverk)
		{
			CodedComment codedComment = GetTarget<CodedComment>();
			GetCV(codedComment.__Concept, out concept, out conceptKodeverk);
		}

		/// <summary>
		/// Add a comment to an observation.
		/// </summary>
		/// <param name="concept"></param>
		public virtual void AddCodedCommentTarget(string concept)
		{
			// Defaults the code system to ICD-10.
			AddCodedCommentTarget(concept, ((int)MessageCode.KithCode.code_7110_Icd10).ToString());
		}

		public virtual void AddCodedCommentTarget(string concept, string conceptKodeverk)
		{
			Event e = GetTarget<Event>();
			CodedComment codedComment = new CodedComment();

			codedComment.__Concept = GetCV(conceptKodeverk, concept);
			CollectionHelper.InitCollection(ref e.__CodedCommentCollection);
			e.__CodedCommentCollection.Add(codedComment);
			PushTarget(codedComment);
		}

		/// <summary>
		/// Target next copyDest (enumeration).
		/// </summary>
		/// <returns></returns>
		public virtual bool TargetNextCopyDest()
		{
			// Pops a CopyDest left on top by the previous call, so that repeated calls walk the
			// ServRprt's copy receivers in order.
			StepOutIfCurrentTargetTypeOf<CopyDest>();
			ServRprt sr = GetTarget<ServRprt>();
			IEnumerator i = sr.CopyDestEnumerator;
			return TargetNext(sr.__CopyDestCollection, ref i);
		}

		/// <summary>
		/// Get details of copyDest, i.e. role.
		/// </summary>
		/// <param name="role"></param>
		public virtual void GetCopyDest(out string role)
		{
			CopyDest copyDest = GetTarget<CopyDest>();
			role = GetCSValue(copyDest.__Role);
		}

		/// <summary>
		/// Add a copy destinisation target.
		/// </summary>
		/// <param name="role"></param>
		public virtual void AddCopyDestTarget(string role)
		{
			// Appends a copy receiver, creating the collection on first use, and pushes it so that
			// AddHCPTarget and AddCopyDestRole can follow.
			ServRprt sr = GetTarget<ServRprt>();
			CopyDest copyDest = new CopyDest();

			copyDest.__Role = GetCS(MessageCode.KithCode.code_8112_RolleTilMottaker, role);
			CollectionHelper.InitCollection(ref sr.__CopyDestCollection);
			sr.__CopyDestCollection.Add(copyDest);
			PushTarget(copyDest);
		}

		/// <summary>
		/// Target next role to a receiver, one receiver can have more "roles" of acutal messages sent.
		/// </summary>
		/// <returns></returns>
		public virtual bool GetNextCopyDestRole(out string msgType, out string reqComMethod, out string actComMethod)
		{
			// Steps through the targeted copy receiver's roles one per call. Returns false when
			// GetNext yields nothing.
			CopyDest copyDest = GetTarget<CopyDest>();
			IEnumerator i = copyDest.CopyDestRoleEnum;
			CopyDestRole anRole = GetNext<CopyDestRole>(copyDest.__CopyDestRoleCollection, ref i);

			actComMethod = null;
			reqComMethod = null;
			msgType = null;

			if (anRole != null)
			{
				actComMethod = GetCSValue(anRole.__ActComMethod);
				reqComMethod = GetCSValue(anRole.__ReqComMethod);
				msgType = GetCSValue(anRole.__MsgType);
			}
			return anRole != null;
		}

		/// <summary>
		/// Add a copyDestRole, meaning a message of type externalMessageType will be sent to a receiver in a role. (principal, copy osv.)
		/// </summary>
		/// <param name="msgType"></param>
		/// <param name="reqComMethod"></param>
		/// <param name="actComMethod"></param>
		public virtual void AddCopyDestRole(string msgType, string reqComMethod, string actComMethod)
		{
			// msgType is coded as a message type, and both communication methods share one code
			// system. The role is appended and not pushed.
			CopyDest copyDest = GetTarget<CopyDest>();
			CopyDestRole anRole = new CopyDestRole();

			anRole.__MsgType = GetCS(MessageCode.KithCode.code_7315_MeldingstypeS1, msgType);
			anRole.__ReqComMethod = GetCS(MessageCode.KithCode.code_8235_Kommunikasjonsmetode, reqComMethod);
			anRole.__ActComMethod = GetCS(MessageCode.KithCode.code_8235_Kommunikasjonsmetode, actComMethod);
			CollectionHelper.InitCollection(ref copyDest.__CopyDestRoleCollection);
			copyDest.__CopyDestRoleCollection.Add(anRole);
		}

		/// <summary>
		/// Target next referred document (enumeration).
		/// </summary>
		/// <returns></returns>
		public virtual bool TargetNextRefDoc()
		{
			// Pushes the next referred document of the targeted ServRprt, using the enumerator
			// kept on that node.
			ServRprt sr = GetTarget<ServRprt>();
			IEnumerator i = sr.RefDocEnumerator;
			return TargetNext(sr.__RefDocCollection, ref i);
		}

		/// <summary>
		/// Get the details of refDoc (simple string), that is null if not exist.
		/// </summary>
		/// <param name="issueDate"></param>
		/// <param name="msgType"></param>
		/// <param name="id"></param>
		/// <param name="mimeType"></param>
		/// <param name="description"></param>
		/// <param name="compression"></param>
		/// <param name="fileReference"></param>
		/// <param name="content"></param>
		public virtual void GetRefDoc(out DateTime? issueDate, out string msgType, out string id, out string mimeType, out string description, out string compression, out string fileReference, out string content)
		{
			// Reads the first embedded XML element back as text from position 0. With no embedded
			// content the result is an empty string, not null. StreamReader detects the encoding
			// from a byte order mark and otherwise reads UTF-8.
			MemoryStream sr;
			GetRefDocStream(out issueDate, out msgType, out id, out mimeType, out description, out compression, out fileReference, out sr);
			if (sr != null)
			{
				sr.Position = 0;
				content = new StreamReader(sr).ReadToEnd();
			}
			else
				content = "";
		}

		/// <summary>
		/// Get the details of refDoc (xml stream), that is null if not exist.
		/// </summary>
		/// <param name="issueDate"></param>
		/// <param name="msgType"></param>
		/// <param name="id"></param>
		/// <param name="mimeType"></param>
		/// <param name="description"></param>
		/// <param name="compression"></param>
		/// <param name="fileReference"></param>
		/// <param name="content"></param>
		public virtual void GetRefDocStream(out DateTime? issueDate, out string msgType, out string id, out string mimeType, out string description, out string compression, out string fileReference, out MemoryStream content)
		{
			// Only the first element of Content.Any is returned. content is null when there is
			// none or its OuterXml is empty.
			RefDoc theRef = GetTarget<RefDoc>();
			content = null;

			if (theRef.__Content != null && theRef.__Content.Any != null && theRef.__Content.Any.Length > 0)
				content = XmlElementToMemoryStream(theRef.__Content.Any[0]);

			fileReference = theRef.__FileReference;
			compression = GetCSValue(theRef.__Compression);
			description = theRef.__Description;
			mimeType = theRef.__MimeType;
			id = theRef.__Id;
			msgType = GetCSValue(theRef.__MsgType);
			issueDate = GetTSValue(theRef.__IssueDate);
		}

		/// <summary>
		/// Reparses the element's outer XML into a separate XmlDocument and writes it with default
		/// XmlWriter settings into a new MemoryStream, which the caller owns. Returns null for
		/// empty markup.
		/// </summary>
		private static MemoryStream XmlElementToMemoryStream(XmlElement content)
		{
			string xml = content.OuterXml;
			if (string.IsNullOrEmpty(xml))
				return null;
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			MemoryStream ms = new MemoryStream();
			XmlWriter xmlTextWriter = XmlWriter.Create(ms);
			doc.WriteTo(xmlTextWriter);
			// Flush moves the writer's buffered output into the stream before it is rewound;
			// without it the stream could be empty or cut short.
			xmlTextWriter.Flush();

			ms.Seek(0, SeekOrigin.Begin);
			return ms;
		}

		/// <summary>
		/// Add a document (simple string).
		/// </summary>
		/// <param name="issueDate"></param>
		/// <param name="msgType"></param>
		/// <param name="id"></param>
		/// <param name="mimeType"></param>
		/// <param name="description"></param>
		/// <param name="compression"></param>
		/// <param name="fileReference"></param>
		/// <param name="content"></param>
		public virtual void AddRefDocTarget(DateTime? issueDate, string msgType, string id, string mimeType, string description, string compression, string fileReference, string content)
		{
			// The string is UTF-8 encoded and handed to AddRefDocStreamTarget, which parses it as
			// XML, so content must be well-formed XML. A null content makes GetBytes throw
			// ArgumentNullException; AddRefDocStreamTarget with a null stream adds a reference
			// without content.
			AddRefDocStreamTarget(issueDate, msgType, id, mimeType, description, compression, fileReference, new MemoryStream(System.Text.Encoding.GetEncoding("UTF-8").GetBytes(content)));
		}

		/// <summary>
		/// Add a document (xml stream).
		/// </summary>
		/// <param name="issueDate"></param>
		/// <param name="msgType"></param>
		/// <param name="id"></param>
		/// <param name="mimeType"></param>
		/// <param name="description"></param>
		/// <param name="compression"></param>
		/// <param name="fileReference"></param>
		/// <param name="content"></param>
		public virtual void AddRefDocStreamTarget(DateTime? issueDate, string msgType, string id, string mimeType, string description, string compression, string fileReference, MemoryStream content)
		{
			// Parses the stream from its current position into an XmlDocument and stores only its
			// document element as the single content element. With XmlResolver set to null, no
			// external resources such as DTDs are fetched. A null stream leaves Content unset. The
			// RefDoc is appended and pushed.
			ServRprt sr = GetTarget<ServRprt>();
			RefDoc theRef = new RefDoc();

			theRef.__IssueDate = GetTS(issueDate);
			theRef.__MsgType = GetCS(MessageCode.KithCode.code_8114_TypeDokumentreferanse, msgType);
			theRef.__Id = id;
			theRef.__MimeType = mimeType;
			theRef.__Description = description;
			theRef.__Compression = GetCS(MessageCode.KithCode.code_1204_Komprimeringsalgoritme, compression);
			theRef.__FileReference = fileReference;

			if (content != null)
			{
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.Load(content);
				theRef.__Content = new Content();
				theRef.__Content.Any = new XmlElement[1];
				theRef.__Content.Any[0] = doc.DocumentElement;
			}
			CollectionHelper.InitCollection(ref sr.__RefDocCollection);
			PushTarget(sr.__RefDocCollection.Add(theRef));
		}

		/// <summary>
		/// Target servRprt, the overall service report.
		/// </summary>
		public virtual void TargetServRprt()
		{
			// Discards the whole current stack and rebuilds it as root then ServRprt. This is why
			// the query members save and restore the stack around it.
			PushServRprt();
		}

		/// <summary>
		/// Target patient.
		/// </summary>
		/// <returns></returns>
		public virtual bool TargetPatient()
		{
			// Returns PushTarget's result; Patient() treats false as a missing patient.
			IPatientParent pp = GetTarget<IPatientParent>();
			return PushTarget(pp.Patient);
		}

		/// <summary>
		/// Target requester.
		/// </summary>
		/// <returns></returns>
		public virtual bool TargetRequester()
		{
			IRequesterParent rp = GetTarget<IRequesterParent>();
			return PushTarget(rp.Requester);
		}

		/// <summary>
		/// Target serviceProvider.
		/// </summary>
		/// <returns></returns>
		public virtual bool TargetServProvider()
		{
			IServProviderParent sp = GetTarget<IServProviderParent>();
			return PushTarget(sp.ServProvider);
		}

		/// <summary>
		/// Target relServProvider (enumeration)
		/// </summary>
		/// <returns></returns>
		public virtual bool TargetNextRelServProvider()
		{
			// Pops a RelServProvider left on top by the previous call before moving on, the same
			// job StepOutIfCurrentTargetTypeOf does for the other walkers.
			if (GetTargetType() == typeof(RelServProvider))
				TargetStack.Pop();
			IRelServProviderCollectionParent rp = GetTarget<IRelServProviderCollectionParent>();
			System.Collections.IEnumerator i = rp.RelServProviderEnumerator;
			return TargetNext(rp.RelServProviderCollection, ref i);
		}

		/// <summary>
		/// Target HCP.
		/// </summary>
		/// <returns></returns>
		public virtual bool TargetHCP()
		{
			// Within this class it is called with a ServProvider, a Requester or a CopyDest on
			// top.
			IHCPParent hp = GetTarget<IHCPParent>();
			return PushTarget(hp.Hcp);
		}

		/// <summary>
		/// Target Inst.
		/// </summary>
		/// <returns></returns>
		public virtual bool TargetInst()
		{
			// Returns PushTarget's result. SetHCP uses it to decide between the Inst branch and
			// the HCProf branch.
			IInstParent ip = GetTarget<IInstParent>();
			return PushTarget(ip.Inst);
		}

		/// <summary>
		/// Target HCProf.
		/// </summary>
		/// <returns></returns>
		public virtual bool TargetHCProf()
		{
			IHCProfParent hp = GetTarget<IHCProfParent>();
			return PushTarget(hp.HCProf);
		}

		/// <summary>
		/// Target next dept of organiztion (enumeration).
		/// </summary>
		/// <returns></returns>
		public virtual bool TargetNextDept()
		{
			// if traget is current dept, step out before stepping next
			StepOutIfCurrentTargetTypeOf<Dept>();

			// With the previous Dept popped, the parent's own enumerator carries the position from
			// one call to the next.
			IDeptCollectionParent dp = GetTarget<IDeptCollectionParent>();
			IEnumerator j = dp.DeptEnumerator;
			return TargetNext(dp.DeptCollection, ref j);
		}

		/// <summary>
		/// Target next healtpersonnel (enumeration).
		/// </summary>
		/// <returns></returns>
		public virtual bool TargetNextHCPerson()
		{
			// if traget is current dept, step out before stepping next

			StepOutIfCurrentTargetTypeOf<HCPerson>();
			// Same pattern as TargetNextDept, for the health-care persons of the targeted parent.
			IHCPersonCollectionParent hp = GetTarget<IHCPersonCollectionParent>();
			IEnumerator j = hp.HCPersonEnumerator;
			return TargetNext(hp.HCPersonCollection, ref j);
		}

		/// <summary>
		/// Target next PatientRelParty (enumeration).
		/// </summary>
		/// <returns></returns>
		public virtual bool TargetNextPatientRelParty()
		{
			// if traget is current dept, step out before stepping next

			StepOutIfCurrentTargetTypeOf<PatientRelParty>();
			IPatientRelPartyCollectionParent pp = GetTarget<IPatientRelPartyCollectionParent>();
			IEnumerator j = pp.PatientRelPartyEnumerator;
			return TargetNext(pp.PatientRelPartyCollection, ref j);
		}

		/// <summary>
		/// Target next PatRelHCP (enumeration).
		/// </summary>
		/// <returns></returns>
		public virtual bool TargetNextPatRelHCP()
		{
			// if traget is current dept, step out before stepping next

			StepOutIfCurrentTargetTypeOf<PatRelHCP>();
			IPatRelHCPCollectionParent pp = GetTarget<IPatRelHCPCollectionParent>();
			IEnumerator j = pp.PatRelHCPEnumerator;
			return TargetNext(pp.PatRelHCPCollection, ref j);
		}

		/// <summary>
		/// Target next serviceReqest (enumeration).
		/// </summary>
		/// <returns></returns>
		public virtual bool TargetNextServReq()
		{
			// if traget is current serviceRequest step out before  stepping next

			StepOutIfCurrentTargetTypeOf<ServReq>();
			// Same pattern for service requests; the enumerator lives on the collection parent.
			IServReqCollectionParent sp = GetTarget<IServReqCollectionParent>();
			IEnumerator j = sp.ServReqEnumerator;
			return TargetNext(sp.ServReqCollection, ref j);
		}

		/// <summary>
		/// Target next reasonForReferral (enumeration).
		/// </summary>
		/// <returns></returns>
		public virtual bool TargetNextReasonAsText()
		{
			// if traget is current serviceRequest step out before  stepping next
			StepOutIfCurrentTargetTypeOf<ReasonAsText>();
			// Reasons are enumerated on the targeted ServReq after any previous ReasonAsText has
			// been popped.
			ServReq sr = GetTarget<ServReq>();
			IEnumerator j = sr.ReasonAsTextEnumerator;
			return TargetNext(sr.ReasonAsTextCollection, ref j);
		}

		/// <summary>
		/// textResultValue stays null when nothing is stored; otherwise the stored value is
		/// converted with ToString.
		/// </summary>
		public virtual void GetReasonAsText(out string heading, out string textResultValue)
		{
			ReasonAsText reason = GetTarget<ReasonAsText>();
			textResultValue = null;
			if (reason.__TextResultValue != null)
			{
				textResultValue = reason.__TextResultValue.ToString();
			}
			// v1.1
			heading = GetCSValue(reason.__Heading);
		}

		/// <summary>
		/// Creates the collection on first use, appends the reason and pushes it.
		/// </summary>
		public virtual void AddReasonAsTextTarget(string heading, string textResultValue)
		{
			ServReq sr = GetTarget<ServReq>();

			CollectionHelper.InitCollection(ref sr.__ReasonAsTextCollection);
			ReasonAsText reason = new ReasonAsText();
			reason.__Heading = GetCS(MessageCode.KithCode.code_8311_TypeTekstsvarS1, heading);
			reason.__TextResultValue = textResultValue;
			PushTarget(sr.__ReasonAsTextCollection.Add(reason));
		}

		/// <summary>
		/// Target next textCode (enumeration).
		/// </summary>
		/// <returns></returns>
		public virtual bool GetNextTextCode(out string textCode)
		{
			// Returns one text code per call, or false with a null output when GetNext yields
			// nothing.
			ITextCodeCollectionParent tc = GetTarget<ITextCodeCollectionParent>();
			IEnumerator j = tc.TextCodeEnumerator;
			CV tmpCV = GetNext<CV>(tc.TextCodeCollection, ref j);

			if (tmpCV == null)
			{
				textCode = null;
				return false;
			}
			textCode = GetCVValue(tmpCV);
			return true;
		}

		public virtual void AddTextCode(string textCode)
		{
			// Adding text codes is not supported: this always throws.
			throw new Exception("TextCode is not in use");
		}

		/// <summary>
		/// Target next diagnosis (enumeration).
		/// </summary>
		/// <returns></returns>
		public virtual bool TargetNextDiagnosis()
		{
			// Diagnoses are enumerated on the targeted ServReq.
			ServReq sr = GetTarget<ServReq>();
			IEnumerator j = sr.DiagnosisEnumerator;
			return TargetNext(sr.__DiagnosisCollection, ref j);
		}

		/// <summary>
		/// Get the type of diagnosis.
		/// </summary>
		/// <param name="concept"></param>
		public virtual void GetDiagnosis(out string concept)
		{
			string nah;
			GetDiagnosis(out concept, out nah);
		}

		public virtual void GetDiagnosis(out string concept, out string conceptKodeverk)
		{
			Diagnosis diag = GetTarget<Diagnosis>();
			GetCV(diag.__Concept, out concept, out conceptKodeverk);
		}

		/// <summary>
		/// Add diagnosis ICD-10, type of diagnosis.
		/// </summary>
		/// <param name="concept"></param>
		public virtual void AddDiagnosisTarget(string concept)
		{
			// Defaults the code system to ICPC, unlike the ICD-10 default used by the diagnosis
			// comment, coded description and coded comment overloads.
			AddDiagnosisTarget(concept, ((int)MessageCode.KithCode.code_7160_Icpc).ToString());
		}

		public virtual void AddDiagnosisTarget(string concept, string conceptKodeverk)
		{
			ServReq sr = GetTarget<ServReq>();
			CollectionHelper.InitCollection(ref sr.__DiagnosisCollection);
			Diagnosis diag = new Diagnosis();
			diag.__Concept = GetCV(conceptKodeverk, concept);
			PushTarget(sr.__DiagnosisCollection.Add(diag));
		}

		/// <summary>
		/// Target next modifierCollection (enumeration).
		/// </summary>
		/// <returns></returns>
		public virtual bool TargetNextModifier()
		{
			IModifierCollectionParent mp = GetTarget<IModifierCollectionParent>();
			IEnumerator j = mp.ModifierEnum;
			return TargetNext(mp.ModifierCollection, ref j);
		}

		/// <summary>
		/// Get modifier (type modifier) (or complication).
		/// </summary>
		/// <param name="name"></param>
		public virtual void GetModifier(out string name)
		{
			Modifier ml = GetTarget<Modifier>();
			name = GetCSValue(ml.__Name);
		}

		/// <summary>
		/// Add a modifier (type modifier) (or complication).
		/// </summary>
		public virtual void AddModifierTarget(string nameKode, string nameTekst)
		{
			IModifierCollectionParent mp = GetTarget<IModifierCollectionParent>();
			Modifier ml = new Modifier();
			// The name CS is built from the code and text by MessageHelper.GetAtcCS. The modifier
			// is appended and pushed.
			ml.__Name = MessageHelper.GetAtcCS(nameKode, nameTekst);

			if (mp.ModifierCollection == null)
				mp.ModifierCollection = new ModifierCollection();

			PushTarget(mp.ModifierCollection.Add(ml));
		}

		/// <summary>
		/// Target next value (enumeration).
		/// </summary>
		/// <returns></returns>
		public virtual bool GetNextValue(out string value, out string valueKodeverk)
		{
			// Value and code system are read even when GetNext returned nothing. The return value
			// is what tells the caller that the walk has ended.
			Modifier modifier = GetTarget<Modifier>();
			IEnumerator j = modifier.ValueEnum;
			CV modifCV = GetNext<CV>(modifier.ValueCollection, ref j);
			value = GetCVValue(modifCV);
			valueKodeverk = GetCVKodeverk(modifCV);
			return modifCV != null;
		}

		/// <summary>
		/// Add a element(value) to modifier.
		/// </summary>
		/// <param name="value"></param>
		public virtual void AddValue(string value, string valueKodeverk)
		{
			// First tries to code the value as ICD-10. If GetCV throws for any reason, the value
			// is stored as given with the full OID of valueKodeverk. When the ICD-10 attempt
			// succeeds, valueKodeverk is ignored.
			Modifier m = GetTarget<Modifier>();
			CollectionHelper.InitCollection(ref m.__ValueCollection);

			CV val;
			try
			{
				val = GetCV(MessageCode.KithCode.code_7110_Icd10, value);
			}
			catch (Exception)
			{
				val = new CV();
				val.__V = value;
				val.__S = MessageCode.GetFullOID(valueKodeverk);
			}
			m.ValueCollection.Add(val);
		}

		/// <summary>
		/// Target next event (enumeration)
		/// </summary>
		/// <returns></returns>
		public virtual bool TargetNextEvent()
		{
			// if traget is current serviceRequest step out before  stepping next

			StepOutIfCurrentTargetTypeOf<Event>();
			// Pops the previous Event when it is on top, then pushes the next event from the
			// parent's enumerator.
			IEventCollectionParent ec = GetTarget<IEventCollectionParent>();
			IEnumerator j = ec.EventEnumerator;
			return TargetNext(ec.EventCollection, ref j);
		}

		/// <summary>
		/// Target patient's address.
		/// </summary>
		/// <returns></returns>
		public virtual bool TargetAddress()
		{
			// SetHCP uses it on an HCP. It returns PushTarget's result, so a missing address can
			// be skipped.
			IAddressParent ap = GetTarget<IAddressParent>();
			return PushTarget(ap.Address);
		}
	}
}
