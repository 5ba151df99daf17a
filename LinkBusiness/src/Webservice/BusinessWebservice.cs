/*
 * Exposes the Link operations through one object that works either over a BusinessLayer on a
 * database or over a WCF client channel to a Link server. A ServiceConnection for a database
 * builds the BusinessLayer at once, and one for a web service builds a ChannelFactory and a
 * channel. An instance built without arguments inside a WCF host builds nothing until first use.
 * Then Backend takes the connection string for the port the call arrived on from the shared
 * cachedConnectionInfoDB and checks any Basic credentials. Most members just forward through
 * Service, and the compatibility members call the current ones. The address-register and Noark
 * members go through Backend, so they throw on a web-service client. Dispose closes the factory
 * and disposes the BusinessLayer.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryService;
using Galbemex.Unique.Common.Modules.AddressRegistry_v1.HERCom;
using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses;

namespace Galbemex.Samhandling.Link.LinkBusiness.Webservice
{
	/// <summary>
	/// The Link service as the admin GUI and the server's web services reach it. The GUI makes one
	/// from a ServiceConnection: in process, over a BusinessLayer on the connection's database, or
	/// as a client of a Link server's web service. FactoryBusinessWebservice hosts it: WCF then makes
	/// one for each call, on the database of the port the call came in on (cachedConnectionInfoDB),
	/// for the user that logged in.
	/// </summary>
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
	public class BusinessWebservice : IGalbemexLinkService, IExternalClientWebservice, IExternalClientWebserviceCompability, IAddRegService, INoarkExchange, IDisposable
	{
		/// <summary>
		/// Guards reads of cachedConnectionInfoDB; it is public so that code writing the dictionary
		/// can lock on the same object.
		/// </summary>
		public static readonly object lockObject = new object();
		/// <summary>
		/// The connection string of the database each hosted port serves, set by FactoryBusinessWebservice.
		/// </summary>
		public static Dictionary<int, string> cachedConnectionInfoDB;

		/// <summary>
		/// The target of every forwarding member. The constructor with a connection sets it to the
		/// BusinessLayer or the channel; in a host, Service fills it from Backend on first use.
		/// </summary>
		private IGalbemexLinkService _service;
		/// <summary>
		/// Non-null once this instance has a database behind it; Backend checks it so the
		/// BusinessLayer is built and authenticated only once.
		/// </summary>
		private BusinessLayer _businessLayer;
		/// <summary>
		/// Set only for a web-service connection. Its presence makes Backend refuse to run, and
		/// Dispose must close it.
		/// </summary>
		private ChannelFactory<IGalbemexLinkService> _factory;
		/// <summary>
		/// The port of the incoming call, recorded by Backend. NoarkIntegrations reads it only
		/// after calling Backend, so it is set before the filter runs.
		/// </summary>
		private int _port;

		/// <summary>
		/// The instance WCF makes for a call to a host of FactoryBusinessWebservice.
		/// </summary>
		public BusinessWebservice()
		{
		}

		public BusinessWebservice(ServiceConnection connection)
		{
			switch (connection.ConnectionType)
			{
				case ConnectionType.DBConnection:
					// Both fields hold the same BusinessLayer, so Backend returns it without
					// consulting OperationContext, and Dispose disposes it.
					_service = _businessLayer = new BusinessLayer(connection.ULDBConnection.CreateConnectionString());
					break;
				case ConnectionType.WSConnection:
					_factory = CreateChannelFactory(connection.WSConnection);
					// A single channel is created here and then reused by every call made through
					// this instance.
					_service = _factory.CreateChannel();
					break;
				default:
					// Any other connection type is rejected, so a constructed instance always has
					// _service set.
					throw new ArgumentOutOfRangeException("connection");
			}
		}

		/// <summary>
		/// A client of the web service at the connection's address, logging in with Basic
		/// authentication as the connection's user.
		/// </summary>
		private static ChannelFactory<IGalbemexLinkService> CreateChannelFactory(ULWSConnection connection)
		{
			// Transport mode means HTTPS. TransportCredentialOnly sends the Basic credentials over
			// plain HTTP.
			BasicHttpBinding binding = new BasicHttpBinding(connection.Secure ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.TransportCredentialOnly);
			binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;
			// The shared defaults are applied before the timeouts, so the connection's own timeout
			// replaces any timeout they set.
			FactoryBusinessWebservice.SetBindingDefaults(binding);
			// Example: a TimeoutMilliseconds of 30000 gives both the send and the receive timeout
			// 30 seconds.
			binding.SendTimeout = binding.ReceiveTimeout = TimeSpan.FromMilliseconds(connection.TimeoutMilliseconds);
			if (connection.UseProxy)
			{
				binding.UseDefaultWebProxy = false;
				binding.ProxyAddress = new Uri(String.Format("{0}://{1}:{2}/", connection.SecureProxy ? "https" : "http", connection.ProxyHost, connection.ProxyPort));
			}

			string url = String.Format("{0}://{1}:{2}/{3}", connection.Secure ? "https" : "http", connection.Host, connection.Port, (connection.Path ?? "").TrimStart('/'));
			ChannelFactory<IGalbemexLinkService> factory = new ChannelFactory<IGalbemexLinkService>(binding, new EndpointAddress(url));
			// Used as the Basic authentication user name and password on every request the channel
			// sends.
			factory.Credentials.UserName.UserName = connection.Username;
			factory.Credentials.UserName.Password = connection.Password;
			return factory;
		}

		private IGalbemexLinkService Service
		{
			get
			{
				// Reached only by a hosted instance built without arguments; Backend then builds
				// this call's BusinessLayer.
				if (_service == null)
				{
					_service = Backend;
				}
				return _service;
			}
		}

		/// <summary>
		/// The BusinessLayer behind this instance. In a host, the one of this call: on the database of
		/// its port, as the user of its Basic authentication header, if any. An external client or
		/// integration user comes in as its DataUser, which BusinessLayer lets into the external
		/// client methods only.
		/// </summary>
		private BusinessLayer Backend
		{
			get
			{
				if (_businessLayer == null)
				{
					// A client instance has no database, so members that go straight to Backend,
					// the address-register and Noark ones, throw here.
					if (_factory != null)
					{
						throw new NotSupportedException("This method is served by the Link server only, not through its web service client.");
					}

					// Needs a current WCF call. The port of the endpoint it came in on selects the
					// database, so each hosted port serves its own database.
					OperationContext context = OperationContext.Current;
					_port = context.EndpointDispatcher.EndpointAddress.Uri.Port;
					string connectionString;
					lock (lockObject)
					{
						// Read under lockObject; a port missing from the dictionary throws
						// KeyNotFoundException.
						connectionString = cachedConnectionInfoDB[_port];
					}
					_businessLayer = new BusinessLayer(connectionString);

					string username, password;
					// Without a Basic authentication header the call goes on, and no user is
					// assigned here.
					if (CustomUserNamePasswordValidator.GetBasicCredentials(context, out username, out password))
					{
						DataUser dataUser;
						// Wrong credentials end the call with a FaultException to the caller.
						if (!CustomUserNamePasswordValidator.Authenticate(_businessLayer, username, password, out dataUser))
						{
							throw new FaultException("Unknown user name or wrong password");
						}
						// Every later member called on this instance runs as this user.
						_businessLayer.currentDataUser = dataUser;
					}
				}
				return _businessLayer;
			}
		}

		/// <summary>
		/// With PerCall hosting, WCF disposes each instance when its call ends, which releases its
		/// BusinessLayer.
		/// </summary>
		public void Dispose()
		{
			if (_factory != null)
			{
				try
				{
					_factory.Close();
				}
				catch (Exception)
				{
					// Close throws on a faulted factory; Abort then tears it down at once, so the
					// rest of Dispose still runs.
					_factory.Abort();
				}
				_factory = null;
			}
			if (_businessLayer != null)
			{
				_businessLayer.Dispose();
				_businessLayer = null;
			}
			// The fields are cleared so that a second Dispose does nothing. _service goes too,
			// because it pointed at one of them.
			_service = null;
		}

		#region IGalbemexLinkService

		public ULModule getModule(enumModuleType moduleType)
		{
			return Service.getModule(moduleType);
		}

		public ULorg getOrg(int orgId)
		{
			return Service.getOrg(orgId);
		}

		public ObservableCollection<ULpartner> getPartners()
		{
			return Service.getPartners();
		}

		public ObservableCollection<ULoutserver> getOutservers()
		{
			return Service.getOutservers();
		}

		public ObservableCollection<ULpostbox> getPostboxes()
		{
			return Service.getPostboxes();
		}

		public ObservableCollection<ULintegration> getIntegrations()
		{
			return Service.getIntegrations();
		}

		public ObservableCollection<ULintegration> getIntegrationsAtOrg(int orgId)
		{
			return Service.getIntegrationsAtOrg(orgId);
		}

		public ObservableCollection<ULPartnerAgreement> getPartnerAgreements()
		{
			return Service.getPartnerAgreements();
		}

		public ObservableCollection<ULidType> getIdTypes()
		{
			return Service.getIdTypes();
		}

		public string getDatabaseVersion()
		{
			return Service.getDatabaseVersion();
		}

		public ObservableCollection<ULPartnerAgreementEbxmlTemplate> getCppTemplates()
		{
			return Service.getCppTemplates();
		}

		public void removePartner(int partnerId)
		{
			Service.removePartner(partnerId);
		}

		public void removeOutserver(int outserverId)
		{
			Service.removeOutserver(outserverId);
		}

		public int storeOutserver(ULoutserver in_outserver)
		{
			return Service.storeOutserver(in_outserver);
		}

		public int storePartner(ULpartner obj_partner)
		{
			return Service.storePartner(obj_partner);
		}

		public void removeIntegration(int integrationIds)
		{
			Service.removeIntegration(integrationIds);
		}

		public int storeIntegration(ULintegration integration)
		{
			return Service.storeIntegration(integration);
		}

		public void removePostbox(int postboxId)
		{
			Service.removePostbox(postboxId);
		}

		public int storePostbox(ULpostbox postboxToStore)
		{
			return Service.storePostbox(postboxToStore);
		}

		public ObservableCollection<ULorg> getOrgs()
		{
			return Service.getOrgs();
		}

		public void removeOrg(int orgId)
		{
			Service.removeOrg(orgId);
		}

		public int storeOrg(ULorg org)
		{
			return Service.storeOrg(org);
		}

		public List<ScheduleEntry> GetScheduleEntries()
		{
			return Service.GetScheduleEntries();
		}

		public int storeScheduleEntry(ScheduleEntry entry)
		{
			return Service.storeScheduleEntry(entry);
		}

		public void removeScheduleEntry(int scheduleEntryId)
		{
			Service.removeScheduleEntry(scheduleEntryId);
		}

		public ObservableCollection<ULRootCertificate> getCAs()
		{
			return Service.getCAs();
		}

		public int storeCA(ULRootCertificate ulRootCertificate)
		{
			return Service.storeCA(ulRootCertificate);
		}

		public void removeCA(int ca_id)
		{
			Service.removeCA(ca_id);
		}

		public ObservableCollection<ULmessageType> getMessageTypes()
		{
			return Service.getMessageTypes();
		}

		public ULrouting getPostboxRouting(int postboxId)
		{
			return Service.getPostboxRouting(postboxId);
		}

		public void storePostboxRouting(int postboxId, ULrouting routing)
		{
			Service.storePostboxRouting(postboxId, routing);
		}

		public void removePostboxRouting(int postboxId)
		{
			Service.removePostboxRouting(postboxId);
		}

		public bool hasRoutingPostbox(int postboxId)
		{
			return Service.hasRoutingPostbox(postboxId);
		}

		public bool hasRoutingPartner(int partnerId)
		{
			return Service.hasRoutingPartner(partnerId);
		}

		public void addMessageTmp()
		{
			Service.addMessageTmp();
		}

		public void setServerReload()
		{
			Service.setServerReload();
		}

		public void setSerialKey(string value)
		{
			Service.setSerialKey(value);
		}

		public string getSerialKey()
		{
			return Service.getSerialKey();
		}

		public void setDisableAccessLogPopup(bool value)
		{
			Service.setDisableAccessLogPopup(value);
		}

		public bool getDisableAccessLogPopup()
		{
			return Service.getDisableAccessLogPopup();
		}

		public ObservableCollection<ULMessageFolder> getMessageFolders()
		{
			return Service.getMessageFolders();
		}

		public ObservableCollection<ULMessageHeader> getMessageHeaders(enumMessageBoxType messageBoxType, enumMessageStatusType messageStatusType, int position, int limit, string searchText)
		{
			return Service.getMessageHeaders(messageBoxType, messageStatusType, position, limit, searchText);
		}

		public int getMessageHeaderCount(enumMessageBoxType messageBoxType, enumMessageStatusType messageStatusType, int limit, DateTime dateFrom, DateTime dateTo)
		{
			return Service.getMessageHeaderCount(messageBoxType, messageStatusType, limit, dateFrom, dateTo);
		}

		public ObservableCollection<ULMessageHeader> getMessageHeadersByDateOPTIMIZED(enumMessageBoxType messageBoxType, enumMessageStatusType messageStatusType, int position, int limit, string searchText, DateTime from, DateTime to)
		{
			return Service.getMessageHeadersByDateOPTIMIZED(messageBoxType, messageStatusType, position, limit, searchText, from, to);
		}

		public ObservableCollection<ULMessageHeader> getMessageHeadersByDate(enumMessageBoxType messageBoxType, enumMessageStatusType messageStatusType, int position, int limit, string searchText, DateTime from, DateTime to)
		{
			return Service.getMessageHeadersByDate(messageBoxType, messageStatusType, position, limit, searchText, from, to);
		}

		public ULMessageMultiList getMessageMultiHeader(int messageMasterId)
		{
			return Service.getMessageMultiHeader(messageMasterId);
		}

		public List<ULMessageLog> getMessageLogs(int position, int limit)
		{
			return Service.getMessageLogs(position, limit);
		}

		public List<ULMessageProcess> getMessageLog(int messageMasterId)
		{
			return Service.getMessageLog(messageMasterId);
		}

		public List<ULMessageProcess> getMessageMultiLog(int messageId)
		{
			return Service.getMessageMultiLog(messageId);
		}

		public void addAccessLog(ULAccessLogInfo accessLogInfo)
		{
			Service.addAccessLog(accessLogInfo);
		}

		public ULMessageContents getMessageContents(int messageMasterId, enumMessageContentType messageContentType, int maximumSize, ULAccessLogInfo accessLogInfo)
		{
			return Service.getMessageContents(messageMasterId, messageContentType, maximumSize, accessLogInfo);
		}

		public bool hasMessageContents(int messageMasterId, enumMessageContentType messageContentType)
		{
			return Service.hasMessageContents(messageMasterId, messageContentType);
		}

		public ULMessageContents getMessageMultiContents(int messageId, enumMessageContentType messageContentType, int maximumSize, ULAccessLogInfo accessLogInfo)
		{
			return Service.getMessageMultiContents(messageId, messageContentType, maximumSize, accessLogInfo);
		}

		public List<ULMessageHeader> GetMessageAttachmentsList(ULMessageMasterId messageMasterId)
		{
			return Service.GetMessageAttachmentsList(messageMasterId);
		}

		public void deleteMessage(IList<int> messageMasterIds)
		{
			Service.deleteMessage(messageMasterIds);
		}

		public void deleteMessagePermanently(IList<int> messageMasterIds)
		{
			Service.deleteMessagePermanently(messageMasterIds);
		}

		public void restartMessageProcessing(IList<int> messageIds)
		{
			Service.restartMessageProcessing(messageIds);
		}

		public void restartMessageProcessingMaster(IList<int> messageMasterIds)
		{
			Service.restartMessageProcessingMaster(messageMasterIds);
		}

		public IList<ULServiceInfo> GetServiceInfos()
		{
			return Service.GetServiceInfos();
		}

		public void RemoveServiceInfo(string computerName)
		{
			Service.RemoveServiceInfo(computerName);
		}

		public string GetMasterComputerName()
		{
			return Service.GetMasterComputerName();
		}

		public void SetMasterComputerName(string masterComputerName)
		{
			Service.SetMasterComputerName(masterComputerName);
		}

		public ObservableCollection<ULAccessLogInfo> GetAccessLog()
		{
			return Service.GetAccessLog();
		}

		public void SetHerRegistryUrl(string url)
		{
			Service.SetHerRegistryUrl(url);
		}

		public string GetHerRegistryUrl()
		{
			return Service.GetHerRegistryUrl();
		}

		public void GetHerRegistryLogin(out string username, out string password)
		{
			// Both out values come from whichever backend Service is, local or remote.
			Service.GetHerRegistryLogin(out username, out password);
		}

		public List<ULpartner> GetPartnersByIdent(string typeid, string ident)
		{
			return Service.GetPartnersByIdent(typeid, ident);
		}

		public CleanupSettings GetCleanupSettings()
		{
			return Service.GetCleanupSettings();
		}

		public void SetCleanupSettings(CleanupSettings cleanupSettings)
		{
			Service.SetCleanupSettings(cleanupSettings);
		}

		public ObservableCollection<User> GetUsers()
		{
			return Service.GetUsers();
		}

		public int StoreUser(User user)
		{
			return Service.StoreUser(user);
		}

		public void RemoveUser(int userId)
		{
			Service.RemoveUser(userId);
		}

		public void UpdateUserLoginDate(int userId)
		{
			Service.UpdateUserLoginDate(userId);
		}

		public ObservableCollection<ULCertificateChangeSetting> getScheduledCertificateReplacements()
		{
			return Service.getScheduledCertificateReplacements();
		}

		public void storeChange(ULCertificateChangeSetting change)
		{
			Service.storeChange(change);
		}

		public void deleteChange(ULCertificateChangeSetting change)
		{
			Service.deleteChange(change);
		}

		public List<ULNotificationStore> getNotificationStore(int ruleId, string category, DateTime? dateFrom, DateTime? dateTo)
		{
			return Service.getNotificationStore(ruleId, category, dateFrom, dateTo);
		}

		public void storeNotificationStore(IList<ULNotificationStore> notifications)
		{
			Service.storeNotificationStore(notifications);
		}

		public List<ULNotificationRule> getNotificationRules()
		{
			return Service.getNotificationRules();
		}

		public void addNotificationRule(ULNotificationRule rule)
		{
			Service.addNotificationRule(rule);
		}

		public void updateNotificationRule(ULNotificationRule rule)
		{
			Service.updateNotificationRule(rule);
		}

		public void deleteNotificationRule(ULNotificationRule rule)
		{
			Service.deleteNotificationRule(rule);
		}

		#endregion

		#region IExternalClientWebservice

		public List<int> ListMessages()
		{
			return Service.ListMessages();
		}

		public ExternalClientMessage GetMessage(int messageId)
		{
			return Service.GetMessage(messageId);
		}

		public void AcceptMessage(int messageId)
		{
			Service.AcceptMessage(messageId);
		}

		public void SendMessage(List<ExternalClientIdent> recipientIds, ExternalClientMessage message)
		{
			Service.SendMessage(recipientIds, message);
		}

		public void RejectMessage(int messageId, string reason)
		{
			Service.RejectMessage(messageId, reason);
		}

		public int GetServerVersion()
		{
			return Service.GetServerVersion();
		}

		public void UpdateOpusMessageServiceUrl(string url)
		{
			Service.UpdateOpusMessageServiceUrl(url);
		}

		#endregion

		#region IExternalClientWebserviceCompability

		public List<int> ListMessagesCompability()
		{
			// The compatibility members reuse the current ones, so a compatibility call goes
			// through the same Service and checks.
			return ListMessages();
		}

		public ExternalClientMessageCompability GetMessageCompability(int messageId)
		{
			// Returned as the compatibility message type, which relies on a conversion or
			// inheritance between the two types.
			return GetMessage(messageId);
		}

		public void AcceptMessageCompability(int messageId)
		{
			AcceptMessage(messageId);
		}

		public void SendMessageCompability(List<ExternalClientIdentCompability> recipientIds, ExternalClientMessageCompability message)
		{
			// Casts each recipient to ExternalClientIdent. Example: a list of two compatibility
			// idents becomes a list of two current idents before sending.
			SendMessage(recipientIds.Select(ident => (ExternalClientIdent)ident).ToList(), message);
		}

		public void RejectMessageCompability(int messageId, string reason)
		{
			RejectMessage(messageId, reason);
		}

		#endregion

		#region IAddRegService

		/// <summary>
		/// The address register's service, on this host's database.
		/// </summary>
		private AddRegService AddReg()
		{
			// A new AddRegService is made for each call, on the connection string of the
			// BusinessLayer. Because it goes through Backend, these members throw on a web-service
			// client.
			return new AddRegService(Backend.ConnectionString);
		}

		public string Test(string s)
		{
			return AddReg().Test(s);
		}

		public AddressInformationResult GetAddressInformationWrapper(string herId)
		{
			return AddReg().GetAddressInformationWrapper(herId);
		}

		public GetCommunicationPartiesOutputMsg GetCommunicationPartiesWrapper(string searchString, bool exactSearch, bool searchOnlyActive)
		{
			return AddReg().GetCommunicationPartiesWrapper(searchString, exactSearch, searchOnlyActive);
		}

		public CreateCommunicationPartyResponse CreateCommunicationParty(CreateCommunicationPartyRequest request)
		{
			return AddReg().CreateCommunicationParty(request);
		}

		public UpdateCommunicationPartyResponse UpdateCommunicationParty(UpdateCommunicationPartyRequest request)
		{
			return AddReg().UpdateCommunicationParty(request);
		}

		public GetAdressInformationResponse GetAdressInformation(GetAdressInformationRequest request)
		{
			return AddReg().GetAdressInformation(request);
		}

		public GetCommunicationPartiesResponse GetCommunicationParties(GetCommunicationPartiesRequest request)
		{
			return AddReg().GetCommunicationParties(request);
		}

		#endregion

		#region INoarkExchange

		/// <summary>
		/// The integrations whose input is the Noark server on the port of this call: the senders a
		/// Noark system may put messages through.
		/// </summary>
		private List<ULintegration> NoarkIntegrations()
		{
			// Backend runs first, so _port is set before the filter reads it. Example: a call on
			// port 8090 keeps only integrations whose Noark adapter port is 8090.
			return Backend.getIntegrations()
				.Where(i => i.InSetting.ProtocolType == enumProtocolType.NoarkServer && i.InSetting.AdapterNoarkExchangeServer.Port == _port)
				.ToList();
		}

		public GetCanReceiveMessageResponse GetCanReceiveMessage(GetCanReceiveMessageRequest request)
		{
			// The answer is based only on the integrations served by the port of this call.
			return Backend.GetCanReceiveMessage(request, NoarkIntegrations());
		}

		public PutMessageResponse PutMessage(PutMessageRequest request)
		{
			int messageId;
			return Backend.PutMessage(request, NoarkIntegrations(), out messageId);
		}

		#endregion
	}
}
