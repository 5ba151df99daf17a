/*
 * Wraps a data layer (DataLayerUL) built from one connection string, plus a lazily created address
 * registry object, and exposes both through several service interfaces. Most public methods first
 * call beginCall, which rejects use after Dispose, refuses a set DataUser unless an
 * external-client method has raised allowDataUser, reloads the data context and hands the current
 * DataUser to the data layer before delegating to it. Partner methods also keep address registry
 * contacts in step with stored partners. Message methods rebuild receipt and external-client log
 * entries after stage or receipt changes. The external-client and PutMessage paths check that a
 * receiver can be reached before storing a message, and multi-step writes run inside ReadCommitted
 * TransactionScopes from TX.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.Linq;
using System.Transactions;
using System.IO;
using Galbemex.Samhandling.Link.LinkBusiness.DataAccess;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses;
using System.Linq;
using System.Collections.ObjectModel;
using Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses;
using System.Reflection;
using System.ServiceModel;
using Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryBLClasses;
using Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryBL;
using Galbemex.Common.NHNAdrReg;

namespace Galbemex.Samhandling.Link.LinkBusiness.Webservice
{
	/// <summary>
	/// An instance carries per-connection state (dl, _AR, currentDataUser, allowDataUser) that
	/// every call reads, so callers that share one instance also share its current DataUser and its
	/// flag.
	/// </summary>
	public class BusinessLayer : IBusinessLayer, IBusinessServer, IGalbemexLinkService, IExternalClientWebservice, ISchedulerBackend, IDisposable
	{
		/// <summary>
		/// Every data access goes through this field, so it must exist before any public call; the
		/// constructor creates it, and DisposeDataLayer can replace it later.
		/// </summary>
		protected DataLayerUL dl;
		public string ConnectionString { get; private set; }

		public static bool isTest = false;

		/// <summary>
		/// When set, beginCall passes it to dl and refuses the call unless allowDataUser is raised,
		/// so an instance carrying a DataUser can only serve the methods that wrap their work in
		/// DataUserCall.
		/// </summary>
		public DataUser currentDataUser = null;
		/// <summary>
		/// Changed only by DataUserCall. It is a plain flag, not a count, so disposing any
		/// DataUserCall lowers it, even if an outer one is still open.
		/// </summary>
		protected bool allowDataUser = false;

		private bool isDisposed = false;
		public bool IsDisposed { get { return isDisposed; } }
		/// <summary>
		/// GetScheduleEntries passes these four protocol types to the data layer, which leaves out
		/// schedule entries of integrations whose in-setting uses one of them.
		/// </summary>
		readonly List<int> protocoltypes_to_remove = new List<int>
			{(int)enumProtocolType.HdLink, (int)enumProtocolType.KS_Manual, (int)enumProtocolType.SMS, (int)enumProtocolType.NotSet};

		public BusinessLayer(string connectionString)
		{
			ConnectionString = connectionString;

			// dl is still null here, so this call serves only to build the first DataLayerUL from
			// ConnectionString.
			DisposeDataLayer();
		}

		public void Dispose()
		{
			// Both the data layer and the address registry object are released; isDisposed then
			// makes beginCall throw ObjectDisposedException on any later call.
			CommonAssert.AssertDisposed(ref dl);
			CommonAssert.AssertDisposed(ref _AR);
			isDisposed = true;
		}

		/// <summary>
		/// Rebuilds the data layer on the same connection string without marking the instance
		/// disposed. The address registry object is released too, and AR() builds a fresh one on
		/// its next use once _AR is null.
		/// </summary>
		public void DisposeDataLayer()
		{
			CommonAssert.AssertDisposed(ref dl);
			CommonAssert.AssertDisposed(ref _AR);
			dl = new DataLayerUL(ConnectionString);
		}

		#region Local methods
		/// <summary>
		/// Reads and writes the log writer of whichever dl is current, so after DisposeDataLayer it
		/// addresses the new instance.
		/// </summary>
		public TextWriter DCLog
		{
			get
			{
				return dl.DCLog;
			}
			set
			{
				dl.DCLog = value;
			}
		}

		/// <summary>
		/// Required joins an ambient transaction if one exists, otherwise starts one; ReadCommitted
		/// is used for both overloads.
		/// </summary>
		public TransactionScope TX()
		{
			return new TransactionScope(TransactionScopeOption.Required,
				new TransactionOptions() { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted });
		}

		/// <summary>
		/// Used with RequiresNew where a write must commit on its own, independent of any ambient
		/// transaction.
		/// </summary>
		public TransactionScope TX(TransactionScopeOption option)
		{
			return new TransactionScope(option,
				new TransactionOptions() { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted });
		}

		#region Addressregistry
		AddressRegistryBL _AR = null;
		/// <summary>
		/// Created on first use from the same connection string, so calls that never touch partners
		/// never build a registry object.
		/// </summary>
		protected AddressRegistryBL AR()
		{
			if (_AR == null)
			{
				_AR = new AddressRegistryBL(ConnectionString);
			}
			return _AR;
		}
		#endregion

		#endregion

		/// <summary>
		/// Runs without beginCall, so it works before a DataUser is set and does not check disposal
		/// or the DataUser flag.
		/// </summary>
		public DataUser getDatabaseUser(string username, string password)
		{
			return dl.getDatabaseUser(username, password);
		}

		/// <summary>
		/// Called at the start of nearly every public method; the order matters because the
		/// disposal and access checks must fail before the data context is touched.
		/// </summary>
		void beginCall()
		{
			if (isDisposed)
				throw new ObjectDisposedException("BusinessLayer");

			// A DataUser is allowed only on the external client paths, which raise allowDataUser
			// for the length of their call (DataUserCall).
			if (currentDataUser != null && !allowDataUser)
				throw new Exception(string.Format("Access denied for user {0}", currentDataUser.Username));

			// Reloading on each call means each call reads fresh data instead of entities cached
			// by an earlier call on this instance.
			dl.ReloadDataContext();
			dl.currentDataUser = currentDataUser;
		}

		#region IBusinessLayer functions
		public ULModule getModule(enumModuleType moduleType)
		{
			beginCall();
			return dl.getModule(moduleType);
		}

		public ULorg getOrg(int orgId)
		{
			beginCall();
			return dl.getOrg(orgId);
		}

		/// <summary>
		/// Stored partners are returned as loaded, and each one with a PartnerGuid is then
		/// overwritten with its address registry record when that contact exists and is an
		/// Organization; other contacts and missing ones leave the stored values.
		/// </summary>
		public ObservableCollection<ULpartner> getPartners()
		{
			beginCall();

			ObservableCollection<ULpartner> result = dl.getPartners();
			foreach (ULpartner partner in result)
			{
				if (partner.PartnerGuid != null)
				{
					Contact c = AR().GetContactFromGuid(partner.PartnerGuid);
					if (c != null)
					{
						if (c is Organization)
						{
							ULpartner.FromAddressRegistry((Organization)c, partner);
						}
					}
				}
			}

			return result;
		}

		public ObservableCollection<ULoutserver> getOutservers()
		{
			beginCall();
			return dl.getOutservers();
		}

		public ObservableCollection<ULpostbox> getPostboxes()
		{
			beginCall();
			return dl.getPostboxes();
		}

		/// <summary>
		/// Before returning, any integration lacking auto credentials gets them generated and
		/// stored, so readers of this list always see an AutoUsername.
		/// </summary>
		public ObservableCollection<ULintegration> getIntegrations()
		{
			beginCall();
			ObservableCollection<ULintegration> list = dl.getIntegrations();
			AssertIntegrationHasAutoUsername(list);
			return list;
		}

		public ObservableCollection<ULintegration> getIntegrationsAtOrg(int orgId)
		{
			beginCall();
			ObservableCollection<ULintegration> list = dl.getIntegrationsAtOrg(orgId);
			AssertIntegrationHasAutoUsername(list);
			return list;
		}

		/// <summary>
		/// Each missing set of credentials is written in its own RequiresNew transaction, so it is
		/// committed even if an ambient transaction around the caller later rolls back.
		/// </summary>
		private void AssertIntegrationHasAutoUsername(IEnumerable<ULintegration> list)
		{
			foreach (ULintegration integration in list)
			{
				if (string.IsNullOrEmpty(integration.AutoUsername))
				{
					using (TransactionScope txscope = TX(TransactionScopeOption.RequiresNew))
					{
						// The username is derived from the id, e.g. IntegrationId 7 gives
						// "fagsys7"; the password is an eight-digit number from NextSecureNumber.
						integration.AutoUsername = "fagsys" + integration.IntegrationId;
						integration.AutoPassword = NextSecureNumber(10000000, 99999999).ToString();
						dl.storeIntegration(integration);
						txscope.Complete();
					}
				}
			}
		}

		/// <summary>
		/// Draws four random bytes from the cryptographic provider, reads them as an unsigned int
		/// and maps it into range with a modulo, so minValue is inclusive and maxValue exclusive:
		/// with 10000000 and 99999999 the result lies in 10000000..99999998.
		/// </summary>
		private static int NextSecureNumber(int minValue, int maxValue)
		{
			byte[] bytes = new byte[4];
			using (var rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
			{
				rng.GetBytes(bytes);
			}
			uint value = BitConverter.ToUInt32(bytes, 0);
			return (int)(minValue + (value % (uint)(maxValue - minValue)));
		}

		public ObservableCollection<ULPartnerAgreement> getPartnerAgreements()
		{
			beginCall();
			return dl.getPartnerAgreements();
		}

		public ObservableCollection<ULidType> getIdTypes()
		{
			beginCall();
			return DataLayerUL.GetIdTypes();
		}

		public string getDatabaseVersion()
		{
			return dl.CheckDatabaseVersion();
		}

		public ObservableCollection<ULPartnerAgreementEbxmlTemplate> getCppTemplates()
		{
			beginCall();
			// Stored templates come first and the built-in defined templates are appended after
			// them.
			ObservableCollection<ULPartnerAgreementEbxmlTemplate> cppTemplates = dl.getCppTemplates();
			ObservableCollection<ULPartnerAgreementEbxmlTemplate> definedTemplates = DataLayerUL.GetDefinedCppTemplates();
			cppTemplates.AddRange(definedTemplates);
			return cppTemplates;
		}
		#endregion

		#region IBusinessServer functions

		/// <summary>
		/// Runs in one transaction: the partner must exist or the call throws before anything is
		/// deleted, then the stored partner is removed and its registry contact is deleted only
		/// when the registry records this system as the contact's creator.
		/// </summary>
		public void removePartner(int partnerId)
		{
			beginCall();
			using (TransactionScope txscope = TX())
			{
				ULpartner partner = dl.getPartners().Where(a => a.PartnerId == partnerId).FirstOrDefault();
				if (partner == null)
					throw new Exception(string.Format("Could not delete partner with partnerId: {0}", partnerId));

				dl.removePartner(partnerId);
				if (partner.PartnerGuid != null)
				{
					Contact c = AR().GetContactFromGuid(partner.PartnerGuid);
					if (c != null)
					{
						if (c.ContactCreator == enumContactCreator.Link)
							AR().DeleteContact(partner.PartnerGuid);
					}
				}
				txscope.Complete();
			}

		}

		public void removeOutserver(int outserverId)
		{
			beginCall();
			dl.removeOutserver(outserverId);
		}

		public int storeOutserver(ULoutserver in_outserver)
		{
			beginCall();
			return dl.storeOutserver(in_outserver);
		}

		/// <summary>
		/// A partner without a GUID, or whose GUID finds no contact, gets a new Organization
		/// record. A GUID pointing at a non-organization contact throws before anything is stored.
		/// </summary>
		public int storePartner(ULpartner obj_partner)
		{
			beginCall();
			Organization ltmp_ARRecord = new Organization();
			if (obj_partner.PartnerGuid != null)
			{
				Contact c = AR().GetContactFromGuid(obj_partner.PartnerGuid);
				if (c != null)
				{
					if (!(c is Organization))
						throw new Exception("Contact is not an organization in storePartner");
					ltmp_ARRecord = (Organization)c;
				}

			}

			ULpartner.ToAddressRegistry(obj_partner, ltmp_ARRecord);

			// StoreContact returns the contact's GUID, which is written back onto the partner
			// before the partner row is stored, so the two stay linked.
			obj_partner.PartnerGuid = AR().StoreContact(ltmp_ARRecord, enumContactCreator.Link);

			return dl.storePartner(obj_partner);
		}


		public void removeIntegration(int integrationId)
		{
			beginCall();
			dl.removeIntegration(integrationId);
		}

		public int storeIntegration(ULintegration integration)
		{
			// This check runs before beginCall, so a missing routing is reported even on a
			// disposed instance.
			if (integration.Routing == null)
				throw new Exception(string.Format("Unable to store integration without routing. Integration name ({0}), integration id ({1})", integration.Name, integration.IntegrationId));
			beginCall();
			return dl.storeIntegration(integration);
		}

		public void removePostbox(int postboxId)
		{
			beginCall();
			dl.removePostbox(postboxId);
		}

		public int storePostbox(ULpostbox postboxToStore)
		{
			beginCall();
			return dl.storePostbox(postboxToStore);
		}

		public ObservableCollection<ULorg> getOrgs()
		{
			beginCall();
			return dl.getOrgs();
		}

		public void removeOrg(int orgId)
		{
			beginCall();
			dl.removeOrg(orgId);
		}

		public int storeOrg(ULorg org)
		{
			beginCall();
			return dl.storeOrg(org);
		}

        public List<ScheduleEntry> GetScheduleEntries()
        {
            beginCall();
            return dl.GetScheduleEntriesExceptIntegrationsWithInSettingProtocolTypeInParam(protocoltypes_to_remove);
        }

		public int storeScheduleEntry(ScheduleEntry entry)
		{
			beginCall();
			return dl.storeScheduleEntry(entry);
		}

		public void removeScheduleEntry(int scheduleEntryId)
		{
			beginCall();
			dl.removeScheduleEntry(scheduleEntryId);
		}

		public ObservableCollection<ULRootCertificate> getCAs()
		{
			beginCall();
			// Built-in root certificates are placed first and stored ones appended after them.
			ObservableCollection<ULRootCertificate> cas = DataLayerUL.GetDefinedCAs();
			cas.AddRange(dl.getCAs());
			return cas;
		}

		public int storeCA(ULRootCertificate ulRootCertificate)
		{
			beginCall();
			return dl.storeCA(ulRootCertificate);
		}

		public void removeCA(int ca_id)
		{
			beginCall();
			dl.removeCA(ca_id);
		}

		public ObservableCollection<ULmessageType> getMessageTypes()
		{
			beginCall();
			return DataLayerUL.GetMessageTypes();
		}

		public ULrouting getPostboxRouting(int postboxId)
		{
			beginCall();
			return dl.getPostboxRouting(postboxId);
		}

		public void storePostboxRouting(int postboxId, ULrouting routing)
		{
			beginCall();
			dl.storePostboxRouting(postboxId, routing);
		}

		public void removePostboxRouting(int postboxId)
		{
			beginCall();
			dl.removePostboxRouting(postboxId);
		}

		public bool hasRoutingPostbox(int postboxId)
		{
			beginCall();
			return dl.hasRoutingPostbox(postboxId);
		}
		#region unknown
		public bool hasRoutingPartner(int partnerId)
		{
			beginCall();
			return dl.hasRoutingPartner(partnerId);
		}


		public List<int> getProcessingMessages()
		{
			beginCall();
			return dl.getProcessingMessages();
		}

		public List<int> GetProcessingMessages(List<int> excludeMessageIds, List<enumProcessStage> excludeProcessStages, List<enumProcessStage> onlyProcessStages)
		{
			beginCall();
			return dl.GetProcessingMessages(excludeMessageIds, excludeProcessStages, onlyProcessStages);
		}

		public ULMessageId GetProcessingMessage(List<int> excludeMessageIds, List<enumProcessStage> excludeProcessStages, List<enumProcessStage> onlyProcessStages)
		{
			beginCall();
			return dl.GetProcessingMessage(excludeMessageIds, excludeProcessStages, onlyProcessStages);
		}

		public IMessageLeaf getMessageLeafById(int messageId)
		{
			beginCall();
			return dl.getMessageLeafById(messageId);
		}

		public void setMessageDuplicate(int newDuplicateMessageId, int originalMessageId)
		{
			beginCall();
			dl.setMessageDuplicate(newDuplicateMessageId, originalMessageId);
		}

		/// <summary>
		/// Returns the same partner list as getPartners, but every ebXML agreement that references
		/// a CPP template has that reference replaced by the full template object.
		/// </summary>
		public IList<ULpartner> getPartnersWithCPA()
		{
			beginCall();
			ObservableCollection<ULpartner> partnerList = getPartners();
			ObservableCollection<ULPartnerAgreementEbxmlTemplate> storedCppTemplates = dl.getCppTemplates();
			ObservableCollection<ULPartnerAgreementEbxmlTemplate> definedCppTemplates = DataLayerUL.GetDefinedCppTemplates();

			Dictionary<int, ULPartnerAgreementEbxmlTemplate> dictStoredCppTemplate = new Dictionary<int, ULPartnerAgreementEbxmlTemplate>();
			Dictionary<int, ULPartnerAgreementEbxmlTemplate> dictDefinedCppTemplate = new Dictionary<int, ULPartnerAgreementEbxmlTemplate>();

			foreach (ULPartnerAgreementEbxmlTemplate storedCppTemplate in storedCppTemplates)
			{
				// Dictionary.Add throws on a duplicate CppTemplateId, so stored and defined
				// templates are each expected to have unique ids within their own list.
				dictStoredCppTemplate.Add(storedCppTemplate.CppTemplateId, storedCppTemplate);
			}

			foreach (ULPartnerAgreementEbxmlTemplate definedCppTemplate in definedCppTemplates)
			{
				dictDefinedCppTemplate.Add(definedCppTemplate.CppTemplateId, definedCppTemplate);
			}

			foreach (ULpartner singlePartner in partnerList)
			{
				foreach (ULPartnerAgreement singlePartnerAgreement in singlePartner.PartnerAgreements)
				{
					if (singlePartnerAgreement is ULPartnerAgreementEbxml)
					{
						ULPartnerAgreementEbxml singlePartnerAgreementEbxml = singlePartnerAgreement as ULPartnerAgreementEbxml;
						if (singlePartnerAgreementEbxml.Cppa.CppTemplate != null)
						{
							ULPartnerAgreementEbxmlTemplate cppTemplate = singlePartnerAgreementEbxml.Cppa.CppTemplate;
							// IsDefinedTemplate chooses which dictionary to look in; an id that is
							// not in the chosen one throws KeyNotFoundException.
							singlePartnerAgreementEbxml.Cppa.CppTemplate = cppTemplate.IsDefinedTemplate ? dictDefinedCppTemplate[cppTemplate.CppTemplateId] : dictStoredCppTemplate[cppTemplate.CppTemplateId];
						}
					}
				}
			}
			return partnerList;
		}

		public void updateMessageInfoTransport(int messageId, ULMessageInfoTransport messageInfoTransport)
		{
			beginCall();
			dl.updateMessageInfoTransport(messageId, messageInfoTransport);
		}

		public IList<int> getMessagesWithExpiredTransport()
		{
			beginCall();
			return dl.getMessagesWithExpiredTransport();
		}

		public void setMessageSentTime(int messageId, DateTime sentTime)
		{
			beginCall();
			dl.setMessageSentTime(messageId, sentTime);
		}

		/// <summary>
		/// The data layer reports, through the out list, which message ids the status change
		/// touched, and each of those has its receipt log rebuilt.
		/// </summary>
		public bool updateSMSLinkMessageStatus(int smsOutgoingId, enumSMSStatus status, DateTime statusTime)
		{
			beginCall();
			List<int> ret_MessageIds;
			bool ret = dl.updateSMSLinkMessageStatus(smsOutgoingId, status, statusTime, out ret_MessageIds);
			foreach (int lMessageId in ret_MessageIds)
				UpdateReceiptStatus(lMessageId);
			return ret;
		}

		public bool updateSMSPsMessageStatus(string reference, enumSMSStatus status, string statusText, DateTime statusTime)
		{
			beginCall();
			List<int> ret_MessageIds;
			bool ret = dl.updateSMSPsMessageStatus(reference, status, statusText, statusTime, out ret_MessageIds);
			foreach (int lMessageId in ret_MessageIds)
				UpdateReceiptStatus(lMessageId);
			return ret;
		}

		public enumProcessStage getNextProcessStage(int messageId)
		{
			beginCall();
			return dl.getNextProcessStage(messageId);
		}

		public bool getIsProcessing(int messageId)
		{
			beginCall();
			return dl.getIsProcessing(messageId);
		}

		public void addStartupLog(Classes.enumStartupActionType startupType, string description)
		{
			beginCall();
			dl.addStartupLog(startupType, description);
		}

		public int GetServerReload()
		{
			beginCall();
			return dl.getServerReload();
		}

		public ScheduleEntry GetScheduleEntry(int scheduleEntryId)
		{
			beginCall();
			return dl.getScheduleEntry(scheduleEntryId);
		}

		public void UpdateScheduleEntry(ScheduleEntry scheduleEntry)
		{
			beginCall();
			dl.updateScheduleEntry(scheduleEntry);
		}

		public void SetMasterComputerName(string masterComputerName)
		{
			beginCall();
			dl.SetMasterComputerName(masterComputerName);
		}
		#endregion unknown

		public ObservableCollection<ULAccessLogInfo> GetAccessLog()
		{
			beginCall();
			return dl.GetAccessLog();
		}

		public void SetHerRegistryUrl(string url)
		{
			beginCall();
			dl.SetHerRegistryUrl(url);
		}

		public string GetHerRegistryUrl()
		{
			beginCall();
			string tmpUrl = dl.GetHerRegistryUrl();
			// When no registry URL is configured, a built-in default address is returned instead
			// of an empty value.
			if (string.IsNullOrEmpty(tmpUrl))
			{
				tmpUrl = "https://adresseregister.nhn.no/FR.PrimaryHealthCare.Interface.Consumer/IRRESHCommunicationParty.asmx";
			}

			return tmpUrl;
		}

		public void GetHerRegistryLogin(out string username, out string password)
		{
			beginCall();
			dl.GetHerRegistryLogin(out username, out password);
		}

		public CleanupSettings GetCleanupSettings()
		{
			beginCall();
			return dl.GetCleanupSettings();
		}

		public void SetCleanupSettings(CleanupSettings cleanupSettings)
		{
			beginCall();
			dl.SetCleanupSettings(cleanupSettings);
		}

		public void RunCleanupProcess()
		{
			beginCall();
			dl.RunCleanupProcess();
		}

		public ObservableCollection<User> GetUsers()
		{
			beginCall();
			return dl.GetUsers();
		}

		public int StoreUser(User user)
		{
			beginCall();
			return dl.StoreUser(user);
		}

		public void RemoveUser(int userId)
		{
			beginCall();
			dl.RemoveUser(userId);
		}

		public void UpdateUserLoginDate(int userId)
		{
			beginCall();
			dl.UpdateUserLoginDate(userId);
		}

		/// <summary>
		/// Matching is exact on both TypeId and Ident, and a partner is added once even if several
		/// of its idents match.
		/// </summary>
		public List<ULpartner> GetPartnersByIdent(string typeid, string ident)
		{
			beginCall();
			List<ULpartner> result = new List<ULpartner>();
			ObservableCollection<ULpartner> partners = getPartners();
			foreach (var p in partners)
			{
				var pidents = p.PartnerIdents;
				ULident ulident = pidents.Where(a => a.TypeId == typeid && a.Ident == ident).FirstOrDefault();
				if (ulident != null)
					result.Add(p);
			}

			return result;
		}

		public void RemoveServiceInfo(string computerName)
		{
			beginCall();
			dl.RemoveServiceInfo(computerName);
		}

		public string GetMasterComputerName()
		{
			beginCall();
			return dl.GetMasterComputerName();
		}

		/// <summary>
		/// Only the first service info whose ComputerName equals the stored master name is flagged
		/// IsMaster; if none matches, no entry is flagged.
		/// </summary>
		public IList<ULServiceInfo> GetServiceInfos()
		{
			beginCall();
			ObservableCollection<ULServiceInfo> retVal = dl.GetServiceInfos();

			string mc = GetMasterComputerName();
			ULServiceInfo masterInfo = retVal.Where(a => a.ComputerName == mc).FirstOrDefault();
			if (masterInfo != null)
				masterInfo.IsMaster = true;

			return retVal;
		}

		public void UpdateServiceInfo(int addedMsgProcessDone, int addedMsgProcess, int addedMsgFetched)
		{
			beginCall();
			dl.UpdateServiceInfo(addedMsgProcessDone, addedMsgProcess, addedMsgFetched);
		}

		public void UpdateServiceInfoThreads(int maxThreads)
		{
			beginCall();
			dl.UpdateServiceInfoThreads(maxThreads);
		}

		public ULMessageId getLatestReceivedEbxmlMessageByConversationId(string conversationId)
		{
			beginCall();
			return dl.getLatestReceivedEbxmlMessageByConversationId(conversationId);
		}

		public ULMessageId getMessageByHddAdapterFileInfo(string fileName, string directory, DateTime fileCreateTime)
		{
			beginCall();
			return dl.getMessageByHddAdapterFileInfo(fileName, directory, fileCreateTime);
		}

		public void CombineMainMessageWithAttachment(ULMessageId mainMessageId, ULMessageId attachmentMessageId, int attachmentPartNumber)
		{
			beginCall();
			dl.CombineMainMessageWithAttachment(mainMessageId, attachmentMessageId, attachmentPartNumber);
		}

		public ULMessageId GetAttachmentIdFromAttachmentData(string data_key, string data_value)
		{
			beginCall();
			return dl.GetAttachmentIdFromAttachmentData(data_key, data_value);
		}

		public IDbLock GetDbLock()
		{
			beginCall();
			return dl.GetDbLock();
		}

		public void setServerReload()
		{
			beginCall();
			dl.setServerReload();
		}

		public void setSerialKey(string value)
		{
			beginCall();
			dl.setSerialKey(value);
		}

		public string getSerialKey()
		{
			beginCall();
			return dl.getSerialKey();
		}

		public void setDisableAccessLogPopup(bool value)
		{
			beginCall();
			dl.setDisableAccessLogPopup(value);
		}

		public bool getDisableAccessLogPopup()
		{
			beginCall();
			return dl.getDisableAccessLogPopup();
		}
		#endregion

		#region Message functions
		public ObservableCollection<ULMessageFolder> getMessageFolders()
		{
			beginCall();
			return dl.getMessageFolders();
		}

		public ObservableCollection<ULMessageHeader> getMessageHeaders(enumMessageBoxType messageBoxType, enumMessageStatusType messageStatusType, int position, int limit, String searchText)
		{
			beginCall();
			return dl.getMessageHeaders(messageBoxType, messageStatusType, position, limit, searchText);
		}

		public int getMessageHeaderCount(enumMessageBoxType messageBoxType, enumMessageStatusType messageStatusType, int limit, DateTime dateFrom, DateTime dateTo)
		{
			beginCall();
			return dl.getMessageHeaderCount(messageBoxType, messageStatusType, limit, dateFrom, dateTo);
		}

		public ObservableCollection<ULMessageHeader> getMessageHeadersByDateOPTIMIZED(enumMessageBoxType messageBoxType, enumMessageStatusType messageStatusType, int position, int limit, String searchText, DateTime from, DateTime to)
		{
			beginCall();
			return dl.getMessageHeadersByDateOPTIMIZED(messageBoxType, messageStatusType, position, limit, searchText, from, to);
		}
		public ObservableCollection<ULMessageHeader> getMessageHeadersByDate(enumMessageBoxType messageBoxType, enumMessageStatusType messageStatusType, int position, int limit, String searchText, DateTime from, DateTime to)
		{
			beginCall();
			return dl.getMessageHeadersByDate(messageBoxType, messageStatusType, position, limit, searchText, from, to);
		}

		public ULMessageMultiList getMessageMultiHeader(int messageMasterId)
		{
			beginCall();
			return dl.getMessageMultiHeader(messageMasterId);
		}

		public List<ULMessageLog> getMessageLogs(int position, int limit)
		{
			beginCall();
			return dl.getMessageLogs(position, limit);
		}
		public List<ULMessageProcess> getMessageLog(int messageMasterId)
		{
			beginCall();
			return dl.getMessageLog(messageMasterId);
		}

		public List<ULMessageProcess> getMessageMultiLog(int messageId)
		{
			beginCall();
			return dl.getMessageMultiLog(messageId);
		}

		// This method checks several access levels:
		// - If the accesslog contains a recent requests for this message, then new approval is not needed
		// - If no approval has been given and this is the first time the user wants to see this message, this function
		//   will return false
		// - If the user has given an approval for this message, this function will return true (and insert an accesslog row)
		bool checkAccessLog(int messageMasterId, ULAccessLogInfo accessLogInfo)
		{
			// Set before any lookup, so both the query and a possible new access log row refer to
			// this message.
			accessLogInfo.MessageMasterId = messageMasterId;
			// Only access log rows from the last hour count, e.g. a view at 10:30 is covered by a
			// row written after 09:30.
			ObservableCollection<ULAccessLogInfo> loginfos = dl.GetAccessLog(DateTime.Now.Subtract(new TimeSpan(1, 0, 0)));

			ULAccessLogInfo logini;
			// With a logged-in user the match is on LinkUsername; otherwise it falls back to the
			// Windows username.
			if (UserLogin.User != null)
				logini = loginfos.Where(a => a.LinkUsername == accessLogInfo.LinkUsername && a.MessageMasterId == messageMasterId).FirstOrDefault();
			else
				logini = loginfos.Where(a => a.WindowsUsername == accessLogInfo.WindowsUsername && a.MessageMasterId == messageMasterId).FirstOrDefault();

			if (logini != null)
				return true;

			// We need a reason to insert an accesslog row
			if (string.IsNullOrEmpty(accessLogInfo.GivenReason))
				return false;

			dl.AddAccessLog(accessLogInfo);
			return true;
		}

		public void addAccessLog(ULAccessLogInfo accessLogInfo)
		{
			beginCall();
			dl.AddAccessLog(accessLogInfo);
		}

		/// <summary>
		/// When access is not yet approved, an empty result with NeedAccessDetails set is returned
		/// instead of content, telling the caller to ask for a reason and call again.
		/// </summary>
		public ULMessageContents getMessageContents(int messageMasterId, enumMessageContentType messageContentType, int maximumSize, ULAccessLogInfo accessLogInfo)
		{
			beginCall();
			if (!checkAccessLog(messageMasterId, accessLogInfo))
			{
				return new ULMessageContents() { NeedAccessDetails = true };
			}
			return dl.getMessageContents(messageMasterId, messageContentType, maximumSize);
		}

		public bool hasMessageContents(int messageMasterId, enumMessageContentType messageContentType)
		{
			beginCall();
			return dl.hasMessageContents(messageMasterId, messageContentType);
		}



		public ULMessageContents getMessageMultiContents(int messageId, enumMessageContentType messageContentType, int maximumSize, ULAccessLogInfo accessLogInfo)
		{
			beginCall();
			// The access log is kept per master message, so the part id is first resolved to its
			// master id before checking.
			int lMessageMasterId = dl.GetMessageMasterId(messageId);
			if (!checkAccessLog(lMessageMasterId, accessLogInfo))
			{
				return new ULMessageContents() { NeedAccessDetails = true };
			}
			return dl.getMessageMultiContents(messageId, messageContentType, maximumSize);
		}

		public List<ULMessageHeader> GetMessageAttachmentsList(ULMessageMasterId messageMasterId)
		{
			beginCall();
			return dl.GetMessageAttachmentsList(messageMasterId);
		}

		public void deleteMessage(IList<int> messageMasterIds)
		{
			beginCall();
			dl.deleteMessage(messageMasterIds);
		}

		public void deleteMessagePermanently(IList<int> messageMasterIds)
		{
			beginCall();
			dl.deleteMessagePermanently(messageMasterIds);
		}

		/* * * * * * * * * * * * * * * * * * * * * * * * *
		* Functions used by message processing service   *
		* * * * * * * * * * * * * * * * * * * * * * * * */

		public void updateNextProcessStage(int messageId, enumProcessStage nextProcessStage)
		{
			// The transaction is opened before beginCall, so the stage update and the follow-up
			// receipt, external-client or stage-state writes commit together or not at all.
			using (TransactionScope txscope = TX())
			{
				beginCall();
				dl.updateNextProcessStage(messageId, nextProcessStage);

				// Some additional actions to message_info_receipt and externalclient 
				// require update / integrity assurance after message process stage has 
				// been assigned "next process stage".
				//
				if (nextProcessStage == enumProcessStage.None)
				{
					// A. Message process flow is complete now.
					//
					// SEND MESSAGE FINISH
					//------------------------------------------
					// * Update: [Message] -> [ReceiptReceived]
					//
					UpdateReceiptStatus(messageId);

					// COMMIT
					//------------------------------------------
					UpdateExternalClientStatus(messageId);
				}
				else
				{
					// B. Message process flow has passed one process stage.
					//
					dl.setMessageProcessState(messageId, nextProcessStage, enumProcessStageStatus.NotStarted, false);
				}
				txscope.Complete();
			}
		}

		public void addMessageContents(int messageId, ULMessagePartsCollection newMessageStore)
		{
			beginCall();
			dl.addMessageContents(messageId, newMessageStore);
		}

		/// <summary>
		/// Used for message history logging if something is needed...
		/// </summary>
		public void addMessageLog(int messageId, enumProcessStage processStage, ULMessageLog newLogEntry)
		{
			beginCall();
			dl.addMessageLog(messageId, processStage, newLogEntry);
		}

		public void setMessageProcessState(int messageId, enumProcessStage processStage, enumProcessStageStatus processStatus)
		{
			beginCall();
			dl.setMessageProcessState(messageId, processStage, processStatus, false);
		}

		/// <summary>
		/// A null satellite or one with an Unknown type is rejected before anything is written.
		/// </summary>
		public void addMessageSatellite(int messageId, ULMessageInfoSatellite satellite)
		{
			beginCall();
			if (satellite == null)
				throw new NullReferenceException("satellite");
			if (satellite.MessageInfoSatelliteType == enumMessageInfoSatelliteType.Unknown)
				throw new Exception("MessageInfoSatelliteType is unknown");
			dl.addMessageSatellite(messageId, satellite);
		}

		public int sendMessageReceipt(ULMessageInfoReceipt satMessageInfoReceipt, Stream receiptContents)
		{
			beginCall();
			return dl.sendMessageReceipt(satMessageInfoReceipt, receiptContents);
		}

		/// <summary>
		/// The receipt and the rebuilt log of the message it answers are written in one
		/// transaction; a null receipt is still handed to the data layer, but then no log is
		/// rebuilt.
		/// </summary>
		public void addMessageReceiptReceived(int receivedReceiptMessageId, ULMessageInfoReceipt satMessageInfoReceipt)
		{
			using (TransactionScope txscope = TX())
			{
				beginCall();
				if (satMessageInfoReceipt != null)
					satMessageInfoReceipt.ReceiptMessageId = receivedReceiptMessageId;

				dl.addMessageReceiptReceived(satMessageInfoReceipt);

				if (satMessageInfoReceipt != null)
				{
					UpdateReceiptStatus(satMessageInfoReceipt.ReceiptForMessageId);
				}

				txscope.Complete();
			}
		}

		public void setMessageAttentionNeeded(int messageId, bool attentionNeeded)
		{
			beginCall();
			dl.setMessageAttentionNeeded(messageId, attentionNeeded);
		}

		public void setMessagePausedState(int messageId, DateTime processingPausedUntil)
		{
			beginCall();
			dl.setMessagePausedState(messageId, processingPausedUntil);
		}

		public void setMessageErrorState(int messageId, bool errorState)
		{
			beginCall();
			dl.setMessageErrorState(messageId, errorState);
		}

		public void setMessageSenderName(int messageId, string name)
		{
			beginCall();
			dl.setMessageSenderName(messageId, name);
		}

		public void setMessageReceiverName(int messageId, string name)
		{
			beginCall();
			dl.setMessageReceiverName(messageId, name);
		}

		public IList<int> addMessageChildren(int messageId, IEnumerable<ULMessageOutInfo> messageOutInfo)
		{
			beginCall();
			// The returned ids are treated as message ids whose receipt logs need rebuilding, and
			// they are also the method's result.
			IList<int> receiptIds = dl.addMessageChildren(messageId, messageOutInfo);
			foreach (int receiptId in receiptIds)
				UpdateReceiptStatus(receiptId);

			return receiptIds;
		}

		public void setMessageOutgoingFlag(int messageId)
		{
			beginCall();
			dl.setMessageOutgoingFlag(messageId);
		}

		public void addMessageTmp()
		{
			beginCall();
			dl.addMessageTmp();
		}

		public int GetMasterMessageId(int messageId)
		{
			beginCall();
			return dl.GetMasterMessageId(messageId);
		}

		public void restartMessageProcessing(IList<int> messageIds)
		{
			beginCall();
			dl.restartMessageProcessing(messageIds);
		}

		public void restartMessageProcessingMaster(IList<int> messageMasterIds)
		{
			beginCall();
			dl.restartMessageProcessingMaster(messageMasterIds);
		}

		public int? getMessagesByPayloadMessageId(string uuid, enumEndpointType endpointType, int endpointId)
		{
			beginCall();
			return dl.getMessagesByPayloadMessageId(uuid, endpointType, endpointId);
		}

		public IList<int> getMessagesByEbxmlMessageId(string ebxml_message_id)
		{
			beginCall();
			return dl.getMessagesByEbxmlMessageId(ebxml_message_id);
		}

		public int? getLastMessageIdFromIntegrationByEbxmlMessageId(string ebxml_message_id)
		{
			beginCall();
			return dl.getLastMessageIdFromIntegrationByEbxmlMessageId(ebxml_message_id);
		}

		#endregion
		#region External client webservice

		bool isGuiThread = false;
		public bool IsGuiThread { get { return isGuiThread; } set { isGuiThread = value; } }

		/// <summary>
		/// Raises allowDataUser for one external client call and lowers it again when the call
		/// ends, also when it throws, so the calls that follow on this instance are checked again.
		/// </summary>
		private sealed class DataUserCall : IDisposable
		{
			private readonly BusinessLayer _businessLayer;

			public DataUserCall(BusinessLayer businessLayer)
			{
				_businessLayer = businessLayer;
				_businessLayer.allowDataUser = true;
			}

			public void Dispose()
			{
				_businessLayer.allowDataUser = false;
			}
		}

		/// <summary>
		/// Lists all messages which are downloadable by an external client 
		/// </summary>
		/// <returns>List of message ids</returns>
		public List<int> ListMessages()
		{
			// The transaction scope is the outer using, so allowDataUser is lowered before the
			// scope is disposed, and it is lowered even when the body throws.
			using (TransactionScope txscope = TX())
			using (new DataUserCall(this)) //Although not a user call it must be flagged!
			{
				// External client calls run under a DataUser, which beginCall refuses unless
				// DataUserCall has raised allowDataUser.
				beginCall();
				List<int> retList = dl.ListMessages();
				txscope.Complete();
				return retList;
			}
		}

		/// <summary>
		/// Retrieves a message an external client has access to
		/// </summary>
		/// <param name="messageId"></param>
		/// <returns></returns>
		public ExternalClientMessage GetMessage(int messageId)
		{
			using (TransactionScope txscope = TX())
			using (new DataUserCall(this)) //Although not a user call it must be flagged!
			{
				beginCall();
				ExternalClientMessage retMessage = dl.GetMessage(messageId);
				txscope.Complete();
				return retMessage;
			}
		}

		/// <summary>
		/// Accepts a message sent by an external client to a specific receiver
		/// </summary>
		/// <param name="messageId"></param>
		public void AcceptMessage(int messageId)
		{
			using (TransactionScope txscope = TX())
			using (new DataUserCall(this)) //Although not a user call it must be flagged!
			{
				beginCall();
				dl.AcceptMessage(messageId);
				txscope.Complete();
			}
		}

		/// <summary>
		/// Sends a message faking it to be from one of the integration idents
		/// </summary>
		/// <param name="recipientIds">List of id's which shall receive the message. There may be only one E-mail address.</param>
		/// <param name="message">The message to be sent</param>
		public void SendMessage(List<ExternalClientIdent> recipientIds, ExternalClientMessage message)
		{
			SendMessageInt(recipientIds, message);
		}

		/// <summary>
		/// Sends a message faking it to be from one of the integration idents
		/// </summary>
		/// <param name="recipientIds">List of id's which shall receive the message. There may be only one E-mail address.</param>
		/// <param name="message">The message to be sent</param>
		public int SendMessageInt(List<ExternalClientIdent> recipientIds, ExternalClientMessage message)
		{
			// Returns the id produced by the data layer's SendMessage; SendMessage above discards
			// it.
			int retVal;
			using (TransactionScope txscope = TX())
			using (new DataUserCall(this)) //Although not a user call it must be flagged!
			{
				beginCall();

				// Cleans the caller's own list in place, so the caller sees the removed and
				// renamed entries, and dl.SendMessage later receives the same cleaned list.
				CleanUpRecipientIds(recipientIds);

				int integrationId = dl.getExternalClientIntegrationId();
				var integration = dl.getIntegration(integrationId);
				List<ULident> newRecipientIds = new List<ULident>();

				foreach (ExternalClientIdent xc in recipientIds)
				{
					newRecipientIds.Add(xc);
				}

				// If cleaning left no recipients, the reachability check is skipped and the
				// message is passed on as is; otherwise at least one recipient must be reachable
				// or the call throws with every ident listed.
				if (newRecipientIds.Count > 0 && !DetermineExternalClientSendSuccess(integration, newRecipientIds))
				{
					string ids = "";
					foreach (ULident l in newRecipientIds)
						ids += string.Format("[ Ident({0}) Typeid({1}) ] ", l.Ident, l.TypeId);
					throw new Exception(string.Format("Could not find a partner agreement or integration with the given receipientIds: {0}", ids));
				}

				retVal = dl.SendMessage(recipientIds, message);
				txscope.Complete();
			}
			// Runs after the scope has completed and outside it, counting one more fetched message
			// for this service.
			dl.UpdateServiceInfo(0, 0, 1);
			return retVal;
		}

		/// <summary>
		/// Rejects a message an external client has access to
		/// </summary>
		/// <param name="messageId"></param>
		/// <param name="reason"></param>
		public void RejectMessage(int messageId, string reason)
		{
			using (TransactionScope txscope = TX())
			using (new DataUserCall(this)) //Although not a user call it must be flagged!
			{
				beginCall();
				dl.RejectMessage(messageId, reason);
				txscope.Complete();
			}
		}

		public int GetServerVersion()
		{
			return BuildTimeHelper.GetSecondsSinceYear2000FromAssemblyVersion(System.Reflection.Assembly.GetExecutingAssembly());
		}

		/// <summary>
		/// Only acts on the external-client integration. An Opus out-setting is first switched to
		/// OpusWs with a fresh adapter, so both protocol types end up storing the URL.
		/// </summary>
		public void UpdateOpusMessageServiceUrl(string url)
		{
			using (TransactionScope txscope = TX())
			using (new DataUserCall(this)) //Although not a user call it must be flagged!
			{
				beginCall();
				int integration_id = dl.getExternalClientIntegrationId();
				ULintegration integration = dl.getIntegrations().Where(a => a.IntegrationId == integration_id)
					.FirstOrDefault();
				// Returning here without Complete lets the scope roll back, which is harmless
				// since nothing has been written yet.
				if (integration == null) return;

				if (integration.OutSetting.ProtocolType == enumProtocolType.Opus)
				{
					integration.OutSetting.ProtocolType = enumProtocolType.OpusWs;
					integration.OutSetting.AdapterOpusWs = new ULadapterOpusWs();
				}
				if (integration.OutSetting.ProtocolType == enumProtocolType.OpusWs)
				{
					// The Uri constructor throws on a malformed url, before anything is stored.
					Uri uri = new Uri(url);
					integration.OutSetting.AdapterOpusWs.Server = uri.Host;
					integration.OutSetting.AdapterOpusWs.Port = uri.Port;
					integration.OutSetting.AdapterOpusWs.Path = uri.PathAndQuery;
					// Leading slashes are stripped but a lone "/" is kept, e.g. "/svc/ws?x=1"
					// becomes "svc/ws?x=1".
					while (integration.OutSetting.AdapterOpusWs.Path.StartsWith("/") && integration.OutSetting.AdapterOpusWs.Path.Length > 1)
						integration.OutSetting.AdapterOpusWs.Path = integration.OutSetting.AdapterOpusWs.Path.Substring(1);
					// storeIntegration and setServerReload both call beginCall, which passes only
					// because DataUserCall still holds allowDataUser raised here.
					storeIntegration(integration);
					setServerReload();
				}
				txscope.Complete();
			}
		}

		/// <summary>
		/// Returns true as soon as any one receiver ident is reachable and false only if none is.
		/// Each ident is tried in order: a local org other than the sender's, a local integration
		/// other than the sender, a known partner with an agreement at the sender's org, then a
		/// registry lookup by HER id when the integration allows creating partners.
		/// </summary>
		protected bool DetermineExternalClientSendSuccess(ULintegration integration, List<ULident> receiver_idents)
		{
			ObservableCollection<ULpartner> partner_list = getPartners();

			foreach (var receiver_ident in receiver_idents)
			{
				// A receiver in the sender integration's own org does not count here, so sending
				// to one's own org needs one of the later checks to succeed.
				ULorg org = dl.getOrg(receiver_ident);
				if (org != null && org.OrgId != integration.OrgId)
					return true;

				ULintegration local_integration = dl.getIntegration(receiver_ident);
				if (local_integration != null && local_integration.IntegrationId != integration.IntegrationId)
				{
					Log.Info(String.Format("Local integration has been found with herid: {0}, partner checking ommitted",
						receiver_ident.Ident), null);
					return true;
				}

				var ident = receiver_ident;
				// Contains relies on ULident equality as defined by that class to compare the
				// receiver ident with each partner ident.
				ULpartner partner = partner_list.Where(a => a.PartnerIdents.Contains(ident)).FirstOrDefault();
				if (partner != null)
				{
					var paList = partner.PartnerAgreements;
					var pa = paList.Where(a => a.OrgId == integration.OrgId).FirstOrDefault();
					if (pa != null) return true;
				}

				if (integration.CreatePartnerByOutgoing)
				{
					// The HER ident is taken from the whole recipient list, not from the ident
					// being checked, so the same registry lookup can run once per loop pass.
					ULident herIdent = receiver_idents.Where(x => x.TypeId == "HER").FirstOrDefault();
					int herId;
					if (herIdent != null && Int32.TryParse(herIdent.Ident, out herId))
					{
						Log.Info("Profil (OSEAN): message receiver has herid=" + herId, null);

						string url, password, username;
						// Credentials and URL come from stored settings through the public
						// methods, each of which calls beginCall again.
						GetHerRegistryLogin(out username, out password);
						url = GetHerRegistryUrl();

						NHNConnectionService herService = new NHNConnectionService
						{
							ConnectionParameters = new AddressRegistryParams
							{
								Uri = url,
								UserName = username,
								Password = password
							}
						};
						ULpartner partner_from_herid = PartnerAgreementService.GetPartnerByHerId(herId, herService);
						if (partner_from_herid != null)
						{
							Log.Info("Profil (OSEAN): partner exists for herid=" + herId, null);
							return true;
						}
						Log.Info("Profil (OSEAN): partner does not exists for herid=" + herId, null);
					}
					else
						Log.Info("Profil (OSEAN): message receiver has no herid", null);
				}
				else
					Log.Info("Profil (OSEAN): Integration is not OSEAN enabled - It will not try to find partner on NHN services.", null);
			}
			return false;
		}

		/// <summary>
		/// Keeps the integrations that either belong to the org found for the ident or carry that
		/// same ident themselves.
		/// </summary>
		protected List<ULintegration> GetPossibleNoarkIntegrations(List<ULintegration> integrations, ULident ident)
		{
			ULorg org_receiver = dl.getOrg(ident);
			var retVal = new List<ULintegration>();
			foreach (var integration in integrations)
			{
				var integrationIdent = integration.IntegrationIdents.Where(a => a.TypeId == ident.TypeId && a.Ident == ident.Ident)
					.FirstOrDefault();
				if (integration.OrgId == org_receiver.OrgId || integrationIdent != null)
				{
					retVal.Add(integration);
				}
			}
			return retVal;
		}

		/// <summary>
		/// Keeps the integrations whose org has a partner agreement with the given partner.
		/// </summary>
		protected List<ULintegration> GetPossibleNoarkIntegrations(List<ULintegration> integrations, ULpartner partner)
		{
			List<ULintegration> retList = new List<ULintegration>();
			foreach (ULintegration integration in integrations)
			{
				int orgid = integration.OrgId;
				ULPartnerAgreement pa = partner.PartnerAgreements
					.Where(a => a.OrgId == orgid)
					.FirstOrDefault();

				if (pa != null)
					retList.Add(integration);
			}
			return retList;
		}

		/// <summary>
		/// Starts from every integration when no sender is given, otherwise from those linked to
		/// the sender's org number. A receiver that is a local org and not also a partner accepts
		/// any candidate outside that org; otherwise the receiver must be a partner with an
		/// agreement at a candidate's org. On failure error_text says why and valid_integrations
		/// may be null.
		/// </summary>
		protected bool DetermineNoarkSendSuccess(List<ULintegration> integrations, string sender_orgnr, string receiver_orgnr,
			out string receiver_name, out string error_text, out List<ULintegration> valid_integrations)
		{
			Log.Info("DEBUG NOARK OSEAN:" + sender_orgnr + " " + receiver_orgnr + "integrations:" +
					(integrations == null ? "null" : integrations.Count.ToString()), null);
			receiver_name = null;
			error_text = null;
			valid_integrations = null;
			// Org numbers are looked up as idents of type "ENH".
			ULident senderIdent = sender_orgnr != null ? new ULident { TypeId = "ENH", Ident = sender_orgnr } : null;
			ULident receiverIdent = new ULident { TypeId = "ENH", Ident = receiver_orgnr };
			List<ULintegration> possibleIntegrations;
			if (senderIdent == null)
				possibleIntegrations = integrations;
			else
			{
				possibleIntegrations = GetPossibleNoarkIntegrations(integrations, senderIdent);
			}
           var partner = getPartners().Where(a => a.PartnerIdents.Contains(receiverIdent)).FirstOrDefault();
			ULorg org_receiver = (dl.getOrg(receiverIdent));
			// A local receiver that is not also a partner is treated as internal routing: the
			// sender's own org is removed from the candidates, and if nothing remains the send is
			// refused.
			if (org_receiver != null && partner == null)
			{
				possibleIntegrations = possibleIntegrations.Where(a => a.OrgId != org_receiver.OrgId).ToList();
				if (possibleIntegrations.Count == 0)
				{
					error_text = "Found the receiver organisation, but it is the same as sender organisation";
					return false;
				}

				receiver_name = org_receiver.Name;
				valid_integrations = possibleIntegrations;
				return true;
			}

			if (partner == null)
			{
				error_text = "Could not find partner with given receiver orgnr";
				return false;
			}

			// Reached only when the receiver is a known partner; the candidates are narrowed to
			// those whose org holds an agreement with it.
			valid_integrations = GetPossibleNoarkIntegrations(possibleIntegrations, partner);
			if (valid_integrations.Count == 0)
			{
				error_text = "Found both sender and receiver, but could not find a partner agreement between the two organisations";
				return false;
			}

			receiver_name = partner.Name;
			return true;
		}

		/// <summary>
		/// Missing or empty receiver org numbers throw CommunicationException. Otherwise the
		/// response result is left at its default unless DetermineNoarkSendSuccess succeeds; the
		/// reason for a failure is not returned.
		/// </summary>
		public GetCanReceiveMessageResponse GetCanReceiveMessage(GetCanReceiveMessageRequest request, List<ULintegration> integrations)
		{
			using (TransactionScope tx_scope = TX())
			{
				beginCall();
				if (request == null || request.GetCanReceiveMessageRequest1 == null || request.GetCanReceiveMessageRequest1.receiver == null || request.GetCanReceiveMessageRequest1.receiver.orgnr == null)
					throw new CommunicationException("Could not find element 'orgnr' in call to function GetCanReceiveMessage");
				if (string.IsNullOrEmpty(request.GetCanReceiveMessageRequest1.receiver.orgnr))
					throw new CommunicationException("Element 'orgnr' in call to function GetCanReceiveMessage is empty");

				GetCanReceiveMessageResponseType response_type = new GetCanReceiveMessageResponseType();
				GetCanReceiveMessageResponse retval = new GetCanReceiveMessageResponse(response_type);
				string receiver_name, error_text;
				List<ULintegration> valid_integrations;
				bool bret = DetermineNoarkSendSuccess(integrations, null, request.GetCanReceiveMessageRequest1.receiver.orgnr,
					out receiver_name,
					out error_text,
					out valid_integrations);

				if (bret)
					response_type.result = true;
				tx_scope.Complete();
				return retval;
			}
		}

		public PutMessageResponse PutMessage(PutMessageRequest request, List<ULintegration> integrations,
			out int messageId)
		{
			// beginCall runs before the transaction here, unlike the external-client methods, and
			// no DataUserCall is used, so an instance carrying a DataUser refuses this call.
			beginCall();
			PutMessageResponse retval;
			using (TransactionScope txscope = TX())
			{
				retval = PutMessageImpl(request, integrations, out messageId);
				txscope.Complete();
			}
			// Counted after the transaction completes, even when the response reports an error and
			// no message was stored.
			dl.UpdateServiceInfo(0, 0, 1);
			return retval;
		}

		/// <summary>
		/// Validation failures come back as an ERROR receipt instead of an exception, so PutMessage
		/// still completes its transaction; messageId stays 0 in those cases.
		/// </summary>
		private PutMessageResponse PutMessageImpl(PutMessageRequest request,
			List<ULintegration> integrations, out int messageId)
		{
			messageId = 0;
			PutMessageResponse response = new PutMessageResponse();
			PutMessageResponseType response_type = new PutMessageResponseType();
			response.PutMessageResponse1 = response_type;
			response_type.result = new AppReceiptType();

			if (request == null || request.PutMessageRequest1 == null || request.PutMessageRequest1.envelope == null || request.PutMessageRequest1.envelope.receiver == null || request.PutMessageRequest1.envelope.receiver.orgnr == null)
			{
				response_type.result.type = AppReceiptTypeType.ERROR;
				response_type.result.message = new StatusMessageType[] { new StatusMessageType() };
				response_type.result.message[0].code = "Unknown";
				response_type.result.message[0].text = "Could not find element 'orgnr' for receiver in call to function PutMessage";
				return response;
			}
			// The receiver was already checked above, so in practice this guards only a missing
			// sender or sender org number.
			if (request.PutMessageRequest1 == null || request.PutMessageRequest1.envelope == null || request.PutMessageRequest1.envelope.sender == null || request.PutMessageRequest1.envelope.sender.orgnr == null)
			{
				response_type.result.type = AppReceiptTypeType.ERROR;
				response_type.result.message = new StatusMessageType[] { new StatusMessageType() };
				response_type.result.message[0].code = "Unknown";
				response_type.result.message[0].text = "Could not find element 'orgnr' for sender in call to function PutMessage";
				return response;
			}

			string receiver_name, error_text;
			List<ULintegration> valid_integrations;
			bool bret = DetermineNoarkSendSuccess(integrations, null, request.PutMessageRequest1.envelope.receiver.orgnr, out receiver_name,
				out error_text, out valid_integrations);

			if (!bret)
			{
				response_type.result.type = AppReceiptTypeType.ERROR;
				response_type.result.message = new StatusMessageType[] { new StatusMessageType() };
				response_type.result.message[0].code = "Unknown";
				response_type.result.message[0].text = error_text;
				return response;
			}

			// When several integrations qualify, the first in the list is used and the message is
			// stored under its org.
			ULintegration integration = valid_integrations.First();
			ULorg org = dl.getOrg(integration.OrgId);
			messageId = dl.SendMessageNoark(integration, org, receiver_name, request.PutMessageRequest1);

			response_type.result.type = AppReceiptTypeType.OK;

			return response;
		}
		#endregion

		#region Certificate exchange

		public ObservableCollection<ULCertificateChangeSetting> getScheduledCertificateReplacements()
		{
			beginCall();
			return dl.getCertificateChanges();
		}

		public void storeChange(ULCertificateChangeSetting change)
		{
			beginCall();
			dl.storeCertificateChange(change);
		}

		public void deleteChange(ULCertificateChangeSetting change)
		{
			beginCall();
			// Only the Id of the given setting is used to delete it.
			dl.removeCertificateChange(change.Id);
		}
		#endregion

		#region Notifications

		public List<ULNotificationStore> getNotificationStore(int ruleId, string category, DateTime? dateFrom, DateTime? dateTo)
		{
			beginCall();
			return dl.getNotificationStore(ruleId, category, dateFrom, dateTo);
		}

		public void storeNotificationStore(IList<ULNotificationStore> notifications)
		{
			beginCall();
			dl.storeNotificationStore(notifications);
		}


		public List<ULNotificationRule> getNotificationRules()
		{
			beginCall();
			return dl.getNotificationRules();
		}

		public void addNotificationRule(ULNotificationRule rule)
		{
			beginCall();
			dl.addNotificationRule(rule);
		}
		public void updateNotificationRule(ULNotificationRule rule)
		{
			beginCall();
			dl.updateNotificationRule(rule);
		}
		public void deleteNotificationRule(ULNotificationRule rule)
		{
			beginCall();
			dl.deleteNotificationRule(rule);
		}
		#endregion

		#region Common methods

		/// <summary>
		/// Rebuilds the receipt history shown for one message: the existing ReceiveReceipt and
		/// SendReceipt log entries are cleared, then one entry is written per relevant receipt, in
		/// creation order.
		/// </summary>
		protected void UpdateReceiptStatus(int messageId)
		{
			// Clear all previous receipt log entries with same status type
			dl.clearMessageLog(messageId, enumProcessStage.ReceiveReceipt);
			dl.clearMessageLog(messageId, enumProcessStage.SendReceipt);

			// Parse all receipts related to message id, and add logs so that the history view in the GUI is updated
			var messageLeaf = dl.getMessageLeafById(messageId);
			var sortedMessageInfoReceipt = messageLeaf.SatMessageInfoReceipts.Where(a => (a.ReceiptContext == enumMessageReceiptContext.SentMessage || a.ReceiptContext == enumMessageReceiptContext.ReceivedMessage))
				.OrderBy(a => a.CreatedTime).ToList();
			// Long histories are cut to the first 10 and last 10 receipts, e.g. 30 receipts keep
			// positions 0-9 and 20-29. A list of 25 or fewer is kept whole.
			if (sortedMessageInfoReceipt.Count > 25)
			{
				var lShortenedList = new List<ULMessageInfoReceipt>();
				lShortenedList.AddRange(sortedMessageInfoReceipt.Take(10));
				lShortenedList.AddRange(sortedMessageInfoReceipt.Skip(sortedMessageInfoReceipt.Count - 10));
				sortedMessageInfoReceipt = lShortenedList;
			}
			foreach (ULMessageInfoReceipt singleMessageInfoReceipt in sortedMessageInfoReceipt)
			{
				string receiptTypeName = singleMessageInfoReceipt.ReceiptType.ToString();
				string message_timestamp = "";
				// The prefix is the creation time of the receipt message; any failure to load it
				// leaves the prefix empty rather than stopping the rebuild.
				try
				{
					if (singleMessageInfoReceipt.ReceiptMessageId != null)
					{
						ULMessage message = dl.getMessageById(singleMessageInfoReceipt.ReceiptMessageId.Value);
						message_timestamp = string.Format("{0} - ", message.CreatedTime.ToString());
					}
				}
				catch (Exception) { }

				enumProcessStage processStage;
				// Receipts for a message this system sent are logged under ReceiveReceipt;
				// receipts for a received message go under SendReceipt, where ebXML receipts are
				// left out.
				if (singleMessageInfoReceipt.ReceiptContext == enumMessageReceiptContext.SentMessage)
				{
					processStage = enumProcessStage.ReceiveReceipt;
				}
				else
				{
					processStage = enumProcessStage.SendReceipt;
					if (singleMessageInfoReceipt.ReceiptType == enumMessageReceiptType.Ebxml)
						continue;
				}

				enumProcessStageStatus processStatus;
				string logMessage;
				switch (singleMessageInfoReceipt.ReceiptStatus)
				{
					// Both branches yield the same text, and waiting entries carry no timestamp
					// prefix.
					case enumMessageReceiptStatus.NotReceived:
						processStatus = enumProcessStageStatus.Waiting;
						if (processStage == enumProcessStage.ReceiveReceipt)
						{
							logMessage = string.Format("Waiting for receipt of type: {0}",
														receiptTypeName);
						}
						else
						{
							logMessage = string.Format("Waiting for receipt of type: {0}",
														receiptTypeName);
						}
						break;
					case enumMessageReceiptStatus.ReceivedPositive:
						processStatus = enumProcessStageStatus.ProcessComplete;
						if (processStage == enumProcessStage.ReceiveReceipt)
						{
							logMessage = string.Format("{0}Successfully received receipt of type: {1}",
														message_timestamp,
														receiptTypeName);
						}
						else
						{
							logMessage = string.Format("{0}Successfully sent receipt of type: {1}",
														message_timestamp,
														receiptTypeName);
						}
						break;
					case enumMessageReceiptStatus.ReceivedNegative:
						processStatus = enumProcessStageStatus.ErrorOccured;
						if (processStage == enumProcessStage.ReceiveReceipt)
						{
							logMessage = string.Format("{0}Received negative receipt of type: {1}\n{0}Description: {2}",
														message_timestamp,
														receiptTypeName,
														singleMessageInfoReceipt.ReceiptDescription);
						}
						else
						{
							logMessage = string.Format("{0}Sent negative receipt of type: {1}\n{0}Description: {2}",
														message_timestamp,
														receiptTypeName,
														singleMessageInfoReceipt.ReceiptDescription);
							processStatus = enumProcessStageStatus.ProcessComplete; // Even if the receipt is negative, it still implies that it is sent		
						}
						break;
					// Receipt statuses other than these three produce no log entry.
					default:
						continue;
				}

				// Some receipt types replace or extend the text built above: SMS types show
				// receiver, status and status time, with the current time when no status time is
				// stored.
				switch (singleMessageInfoReceipt.ReceiptType)
				{
					case enumMessageReceiptType.Smslink:
						ULMessageInfoSMSLink ulmessageInfo = messageLeaf.SatDestinationSMSLink;
						// Without the SMS destination satellite the receipt is skipped entirely
						// instead of being logged with the generic text.
						if (ulmessageInfo == null)
							continue;
						Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DateFormatConverter loc_dateformatconverter_link = new Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DateFormatConverter();
						string statustime_link = loc_dateformatconverter_link.Convert(ulmessageInfo.SMSMessage.StatusTime.HasValue ? ulmessageInfo.SMSMessage.StatusTime.Value : System.DateTime.Now);

						logMessage = string.Format("{0} - {1} - {2}",
												   ulmessageInfo.SMSMessage.Receiver,
												   ulmessageInfo.SMSMessage.Status,
												   statustime_link);
						break;
					case enumMessageReceiptType.PsWinCom:
						ULMessageInfoPSWinCom ulmessageInfo_ps = messageLeaf.SatDestinationPSWinCom;
						if (ulmessageInfo_ps == null)
							continue;
						Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DateFormatConverter loc_dateformatconverter = new Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DateFormatConverter();
						string statustime = loc_dateformatconverter.Convert(ulmessageInfo_ps.StatusTime != null ? ulmessageInfo_ps.StatusTime.Value : System.DateTime.Now);

						logMessage = string.Format("{0} - {1} - {2} - {3}",
												   ulmessageInfo_ps.Receiver,
												   ulmessageInfo_ps.Status,
												   ulmessageInfo_ps.StatusText,
												   statustime);
						break;
					// Only positive receipts of this type get the receipt description appended on
					// a new line.
					case enumMessageReceiptType.FenrerelSMSReceipt:
						if (singleMessageInfoReceipt.ReceiptStatus == enumMessageReceiptStatus.ReceivedPositive)
						{
							logMessage += string.Format("\n{0}Status text: {1}",
														message_timestamp,
														singleMessageInfoReceipt.ReceiptDescription);
						}
						break;
				}

				dl.addProcessLog(messageId, processStage, logMessage, processStatus);
			}
		}

		/// <summary>
		/// Update all external client specific information to stage 0
		/// </summary>
		protected void UpdateExternalClientStatus(int messageId)
		{
			// Ensure the command to actually download is available
			IMessageLeaf mstore = dl.getMessageLeafById(messageId);
			// Only messages with an outbox satellite get an ExternalClientFetchMessage stage; it
			// is marked complete if already downloaded and waiting otherwise.
			ULMessageInfoOutbox messageInfoOutbox = mstore.SatMessageInfoOutbox;
			if (messageInfoOutbox != null)
			{
				enumProcessStageStatus status;
				string logdata;
				if (messageInfoOutbox.IsDownloaded)
				{
					logdata = "External client has already downloaded this message";
					status = enumProcessStageStatus.ProcessComplete;
				}
				else
				{
					logdata = "External client can now download this message";
					status = enumProcessStageStatus.Waiting;
				}

				DateFormatConverter converter = new DateFormatConverter();
				string date = converter.Convert(DateTime.Now);
				// The log text is prefixed with the current time as formatted by
				// DateFormatConverter, followed by " INFO - ".
				logdata = date + " INFO - " + logdata;
				dl.setMessageProcessState(messageId, enumProcessStage.ExternalClientFetchMessage, status, false);
				dl.setMessageLog(messageId, enumProcessStage.ExternalClientFetchMessage, logdata);
			}
		}

        #endregion
        /// <summary>
        /// A null list is left alone. Entries are checked from the end backwards so RemoveAt never
        /// shifts an entry that has not been visited yet.
        /// </summary>
        private static void CleanUpRecipientIds(List<ExternalClientIdent> recipientIds)
		{
			if (recipientIds == null)
				return;
			for (int i = recipientIds.Count - 1; i >= 0; i--)
			{

				string typeid;
				string id;
				typeid = recipientIds[i].TypeId;
				id = recipientIds[i].Ident;

				// If empty strings, they must be removed
				if (typeid == null || id == null || string.IsNullOrEmpty(typeid.Trim()) || string.IsNullOrEmpty(id.Trim()))
				{
					recipientIds.RemoveAt(i);
					continue;
				}


				// A "local" entry whose ident parses to a negative number is dropped. The type
				// checks ignore case, and the "orgnr" and "her" types are then rewritten to "ENH"
				// and "HER" so later lookups match stored idents.
				int integerId;
				// If integrationId is invalid, they must be removed
				if (typeid.ToLower() == "local" && Int32.TryParse(id, out integerId) && integerId < 0)
				{
					recipientIds.RemoveAt(i);
					continue;
				}


				// This is odata backward compability thingie!
				if (typeid.ToLower() == "orgnr")
					recipientIds[i].TypeId = "ENH";

				// And a again...
				if (typeid.ToLower() == "her")
					recipientIds[i].TypeId = "HER";
			}
		}

		/// <summary>
		/// Holds the registry URL and login that DetermineExternalClientSendSuccess hands to the
		/// connection service for HER id lookups.
		/// </summary>
		class AddressRegistryParams : Galbemex.Common.NHNAdrReg.AdressRegisterIntegration.IAddressRegistryConnectionParameters
		{
			public string Uri { get; set; }
			public string UserName { get; set; }
			public string Password { get; set; }
		}
	}
}
