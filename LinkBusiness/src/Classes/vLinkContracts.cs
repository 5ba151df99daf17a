namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Collections.ObjectModel;
    using System.Collections.Generic;
    using System;


    /// <summary>
    /// WCF only recognises the types listed here when a value arrives typed as a base class or
    /// object. An enum or class that travels that way and is missing from this list fails to
    /// deserialize at runtime, not at compile time.
    /// </summary>
    [ServiceKnownType(typeof(ULMessage))]
    [ServiceKnownType(typeof(enumOcspCacheStatus))]
    [ServiceKnownType(typeof(enumProtocolType))]
    [ServiceKnownType(typeof(enumExpressionType))]
    [ServiceContract(Namespace = "http://www.linkservice.example/samhandling/link/", Name = "link")]
    [ServiceKnownType(typeof(enumMessageStatusType))]
    [ServiceKnownType(typeof(enumMessageStage))]
    public interface IGalbemexLinkService : IExternalClientWebservice, IDisposable
    {
        [OperationContract]
        ULModule getModule(enumModuleType moduleType);

        [OperationContract]
        ULorg getOrg(int orgId);

        /// <summary>
        /// The proxy may generate ObservableCollection return types as arrays or lists, depending
        /// on its collection setting. Clients should not rely on change notification across the
        /// wire.
        /// </summary>
        [OperationContract]
        ObservableCollection<ULpartner> getPartners();

        [OperationContract]
        ObservableCollection<ULoutserver> getOutservers();

        [OperationContract]
        ObservableCollection<ULpostbox> getPostboxes();

        [OperationContract]
        ObservableCollection<ULintegration> getIntegrations();

        [OperationContract]
        ObservableCollection<ULintegration> getIntegrationsAtOrg(int orgId);

        [OperationContract]
        ObservableCollection<ULPartnerAgreement> getPartnerAgreements();

        [OperationContract]
        ObservableCollection<ULidType> getIdTypes();

        [OperationContract]
        string getDatabaseVersion();

        [OperationContract]
        ObservableCollection<ULPartnerAgreementEbxmlTemplate> getCppTemplates();

        [OperationContract]
        void removePartner(int partnerId);

        [OperationContract]
        void removeOutserver(int outserverId);

        /// <summary>
        /// The store operations return an int, which is the id of the stored record.
        /// </summary>
        [OperationContract]
        int storeOutserver(ULoutserver in_outserver);

        [OperationContract]
        int storePartner(ULpartner obj_partner);

        /// <summary>
        /// The parameter is named in the plural but takes a single int.
        /// </summary>
        [OperationContract]
        void removeIntegration(int integrationIds);

        [OperationContract]
        int storeIntegration(ULintegration integration);

        [OperationContract]
        void removePostbox(int postboxId);

        [OperationContract]
        int storePostbox(ULpostbox postboxToStore);

        [OperationContract]
        ObservableCollection<ULorg> getOrgs();

        [OperationContract]
        void removeOrg(int orgId);

        [OperationContract]
        int storeOrg(ULorg org);

        [OperationContract]
        List<ScheduleEntry> GetScheduleEntries();

        [OperationContract]
        int storeScheduleEntry(ScheduleEntry entry);

        [OperationContract]
        void removeScheduleEntry(int scheduleEntryId);

        [OperationContract]
        ObservableCollection<ULRootCertificate> getCAs();

        [OperationContract]
        int storeCA(ULRootCertificate ulRootCertificate);

        [OperationContract]
        void removeCA(int ca_id);

        [OperationContract]
        ObservableCollection<ULmessageType> getMessageTypes();

        [OperationContract]
        ULrouting getPostboxRouting(int postboxId);

        /// <summary>
        /// Routing is keyed by postbox id. hasRoutingPostbox and hasRoutingPartner let a caller
        /// test for routing before removing a postbox or partner.
        /// </summary>
        [OperationContract]
        void storePostboxRouting(int postboxId, ULrouting routing);

        [OperationContract]
        void removePostboxRouting(int postboxId);

        [OperationContract]
        bool hasRoutingPostbox(int postboxId);

        [OperationContract]
        bool hasRoutingPartner(int partnerId);

        [OperationContract]
        void addMessageTmp();

        [OperationContract]
        void setServerReload();

        [OperationContract]
        void setSerialKey(string value);

        [OperationContract]
        string getSerialKey();

        [OperationContract]
        void setDisableAccessLogPopup(bool value);

        [OperationContract]
        bool getDisableAccessLogPopup();

        [OperationContract]
        ObservableCollection<ULMessageFolder> getMessageFolders();

        /// <summary>
        /// position and limit page through the results; for example, position 40 with limit 20 asks
        /// for the third page of twenty. searchText narrows the set further.
        /// </summary>
        [OperationContract]
        ObservableCollection<ULMessageHeader> getMessageHeaders(enumMessageBoxType messageBoxType, enumMessageStatusType messageStatusType, int position, int limit, string searchText);

        /// <summary>
        /// This takes a date range but no search text, so its count can differ from the number of
        /// rows getMessageHeaders returns for the same filter.
        /// </summary>
        [OperationContract]
        int getMessageHeaderCount(enumMessageBoxType messageBoxType, enumMessageStatusType messageStatusType, int limit, DateTime dateFrom, DateTime dateTo);

        /// <summary>
        /// This has the same signature as getMessageHeadersByDate. WCF needs a distinct operation
        /// name for each method, so the two can only stay apart through their method names.
        /// </summary>
        [OperationContract]
        ObservableCollection<ULMessageHeader> getMessageHeadersByDateOPTIMIZED(enumMessageBoxType messageBoxType, enumMessageStatusType messageStatusType, int position, int limit, string searchText,
         DateTime from, DateTime to);

        [OperationContract]
        ObservableCollection<ULMessageHeader> getMessageHeadersByDate(enumMessageBoxType messageBoxType, enumMessageStatusType messageStatusType, int position, int limit, string searchText,
         DateTime from, DateTime to);

        [OperationContract]
        ULMessageMultiList getMessageMultiHeader(int messageMasterId);

        [OperationContract]
        List<ULMessageLog> getMessageLogs(int position, int limit);

        [OperationContract]
        List<ULMessageProcess> getMessageLog(int messageMasterId);

        [OperationContract]
        List<ULMessageProcess> getMessageMultiLog(int messageId);

        [OperationContract]
        void addAccessLog(ULAccessLogInfo accessLogInfo);

        /// <summary>
        /// maximumSize caps how much content is returned. The access log info is sent with the
        /// request, so reading content is tied to a log entry, which hasMessageContents does not
        /// require.
        /// </summary>
        [OperationContract]
        ULMessageContents getMessageContents(int messageMasterId, enumMessageContentType messageContentType, int maximumSize, ULAccessLogInfo accessLogInfo);

        [OperationContract]
        bool hasMessageContents(int messageMasterId, enumMessageContentType messageContentType);

        [OperationContract]
        ULMessageContents getMessageMultiContents(int messageId, enumMessageContentType messageContentType, int maximumSize, ULAccessLogInfo accessLogInfo);

        [OperationContract]
        List<ULMessageHeader> GetMessageAttachmentsList(ULMessageMasterId messageMasterId);

        /// <summary>
        /// IList&lt;int&gt; parameters travel as arrays, so the service receives a copy rather than
        /// the caller's list. deleteMessage and deleteMessagePermanently are separate operations;
        /// compare enumMessageStatusType.Deleted, described as moved to the cabinet.
        /// </summary>
        [OperationContract]
        void deleteMessage(IList<int> messageMasterIds);

        [OperationContract]
        void deleteMessagePermanently(IList<int> messageMasterIds);

        /// <summary>
        /// restartMessageProcessing takes message ids, while restartMessageProcessingMaster takes
        /// message master ids. The two kinds of id are not interchangeable.
        /// </summary>
        [OperationContract]
        void restartMessageProcessing(IList<int> messageIds);

        [OperationContract]
        void restartMessageProcessingMaster(IList<int> messageMasterIds);

        [OperationContract]
        IList<ULServiceInfo> GetServiceInfos();

        [OperationContract]
        void RemoveServiceInfo(string computerName);

        [OperationContract]
        string GetMasterComputerName();

        [OperationContract]
        void SetMasterComputerName(string masterComputerName);

        [OperationContract]
        ObservableCollection<ULAccessLogInfo> GetAccessLog();

        [OperationContract]
        void SetHerRegistryUrl(string url);

        [OperationContract]
        string GetHerRegistryUrl();

        /// <summary>
        /// The out parameters are returned in the response message. A void operation with out
        /// parameters is therefore still request/reply, not one-way.
        /// </summary>
        [OperationContract]
        void GetHerRegistryLogin(out string username, out string password);

        [OperationContract]
        List<ULpartner> GetPartnersByIdent(string typeid, string ident);

        [OperationContract]
        CleanupSettings GetCleanupSettings();

        [OperationContract]
        void SetCleanupSettings(CleanupSettings cleanupSettings);

        [OperationContract]
        ObservableCollection<User> GetUsers();

        [OperationContract]
        int StoreUser(User user);

        [OperationContract]
        void RemoveUser(int userId);

        [OperationContract]
        void UpdateUserLoginDate(int userId);

        [OperationContract]
        ObservableCollection<ULCertificateChangeSetting> getScheduledCertificateReplacements();

        [OperationContract]
        void storeChange(ULCertificateChangeSetting change);

        [OperationContract]
        void deleteChange(ULCertificateChangeSetting change);

        /// <summary>
        /// A null dateFrom or dateTo is allowed by the nullable type, unlike the DateTime
        /// parameters of the header queries, which always carry a value.
        /// </summary>
        [OperationContract]
        List<ULNotificationStore> getNotificationStore(int ruleId, string category, DateTime? dateFrom, DateTime? dateTo);

        [OperationContract]
        void storeNotificationStore(IList<ULNotificationStore> notifications);

        [OperationContract]
        List<ULNotificationRule> getNotificationRules();

        [OperationContract]
        void addNotificationRule(ULNotificationRule rule);

        [OperationContract]
        void updateNotificationRule(ULNotificationRule rule);

        [OperationContract]
        void deleteNotificationRule(ULNotificationRule rule);

    }

    /// <summary>
    /// This namespace must match the one on the service contract and on every other DataContract
    /// enum. The serializer writes enum values by member name, so renaming a member breaks clients
    /// even when its number stays the same.
    /// </summary>
    [DataContract(Namespace = "http://www.linkservice.example/samhandling/link/")]
    public enum enumAgreementType
    {
        [EnumMember]
        Plain = 1,
        [EnumMember]
        SymCrypt = 2,
        [EnumMember]
        Ebxml = 3,
        // Names the server, the GUI and the adapters use: each has the number of the member with
        // the same meaning. A meaning no member had gets a new number.
        [EnumMember]
        NONE = 0,
        PLAIN = Plain,
        at_Plain = Plain,
        NotEbxml = Plain,
        SYMCRYPT = SymCrypt,
        at_SymCrypt = SymCrypt,
        ebXML = Ebxml,
        ebXml = Ebxml,
        EbXml3 = Ebxml,
        enumebXML = Ebxml,
        EBXML_2_0 = Ebxml,
        at_EbXml = Ebxml,
        [EnumMember]
        PeppolAS2 = 4,
    }

    /// <summary>
    /// Unknown = 0 is what an attachment handler reads as when none has been chosen.
    /// </summary>
    [DataContract(Namespace = "http://www.linkservice.example/samhandling/link/")]
    public enum enumAttachmentHandlerType
    {
        /// <summary>Not choosed</summary>
        [EnumMember]
        Unknown = 0,
        /// <summary>Epject attachment</summary>
        [EnumMember]
        EPJ = 1
    }

    /// <summary>
    /// This enum has no DataContract, so if it crosses the wire it is serialized as a plain enum
    /// with every member included. Adding DataContract later would drop every member that lacks
    /// EnumMember.
    /// </summary>
    public enum enumEndpointType
    {
        /// <summary>Integration</summary>
        Integration = 1,
        /// <summary>Partner</summary>
        Partner = 2,
        // Names the server, the GUI and the adapters use: each has the number of the member with
        // the same meaning. A meaning no member had gets a new number.
        Receiver = Integration,
        PartnerAgreement = Partner,
        Postbox = Partner,
    }

    /// <summary>
    /// This enum has no DataContract. Its values are plain integers starting at 1, with no 0
    /// member, so a default-initialised field holds 0, which has no name.
    /// </summary>
    public enum enumEnvelopeType
    {
        /// <summary>MIME envelope</summary>
        MIME = 1,
        /// <summary>ebXML envelope</summary>
        ebXML = 2,
        /// <summary>EdiStor - Norwegian Tax</summary>
        EdiStor = 3,
        // Names the server, the GUI and the adapters use: each has the number of the member with
        // the same meaning. A meaning no member had gets a new number.
        Mime = MIME,
        MimeEnvelope = MIME,
        EDISTOR = EdiStor,
        WEX = EdiStor,
        WexEnvelope = EdiStor,
        [EnumMember]
        PlainMessage = 4,
        XML = MIME,
    }

    [DataContract(Namespace = "http://www.linkservice.example/samhandling/link/")]
    public enum enumExpressionType
    {
        /// <summary>Exact match</summary>
        [EnumMember]
        Equals = 1,
        /// <summary>Regular expression pattern</summary>
        [EnumMember]
        RegExp = 2
    }

    [DataContract(Namespace = "http://www.linkservice.example/samhandling/link/")]
    public enum enumInputEndpointType
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Postbox = 1,
        [EnumMember]
        Integration = 2,
        [EnumMember]
        Outserver = 3,
        [EnumMember]
        InternalEbxmlReceiptCreator = 10,
        // Names the server, the GUI and the adapters use: each has the number of the member with
        // the same meaning. A meaning no member had gets a new number.
        Partner = Postbox,
        Admin = Integration,
        OutServer = Outserver,
    }

    /// <summary>
    /// This enum has no DataContract. Unknown = 0 is also the default for an uninitialised field.
    /// </summary>
    public enum enumLockResourceType
    {
        /// <summary>Ikke kjent</summary>
        Unknown = 0,
        /// <summary>Meldingen er lsta og kan av den grunn ikke slettes</summary>
        Message = 1,
        // Names the server, the GUI and the adapters use: each has the number of the member with
        // the same meaning. A meaning no member had gets a new number.
        LGMessageId = Message,
    }
    /// <summary>
    /// Zero is the default for an unset field. NotRecognized therefore doubles as the value of an
    /// uninitialised status.
    /// </summary>
    [DataContract(Namespace = "http://www.linkservice.example/samhandling/link/")]
    public enum enumMessageAttachmentStatus
    {
        [EnumMember]
        NotRecognized = 0,
        [EnumMember]
        NoAttachments = 1,
        [EnumMember]
        MainMessage = 2,
        [EnumMember]
        AttachmentMessage = 3,
        // Names the server, the GUI and the adapters use: each has the number of the member with
        // the same meaning. A meaning no member had gets a new number.
        Unknown = NotRecognized,
        Ignore = NoAttachments,
        Hold = AttachmentMessage,
        // The EPJ handler's MainMessage names itself by its reference and waits for the message
        // that refers to it, as the server's HoldDoChecksum does.
        HoldDoChecksum = MainMessage,
    }

    [DataContract(Namespace = "http://www.linkservice.example/samhandling/link/")]
    public enum enumMessageBoxType
    {
        [EnumMember]
        All = 0,
        [EnumMember]
        Inbox = 1,
        [EnumMember]
        Outbox = 2,
        // Names the server, the GUI and the adapters use: each has the number of the member with
        // the same meaning. A meaning no member had gets a new number.
        IN = Inbox,
        In = Inbox,
        IncomingMessage = Inbox,
        OUT = Outbox,
        Out = Outbox,
        OutgoingMessage = Outbox,
    }

    /// <summary>
    /// These values choose which stored form getMessageContents returns: the envelope as received,
    /// or the message extracted from it.
    /// </summary>
    [DataContract(Namespace = "http://www.linkservice.example/samhandling/link/")]
    public enum enumMessageContentType
    {
        [EnumMember]
        EnvelopedContent = 0, //Enveloped content as sent to us by 'motparten'
        [EnumMember]
        MessageContent = 1, //Extracted message content
        // Names the server, the GUI and the adapters use: each has the number of the member with
        // the same meaning. A meaning no member had gets a new number.
        TYPE_ENVELOPED = EnvelopedContent,
        TYPE_PAYLOAD = MessageContent,
    }

    /// <summary>
    /// Members 0 to 3 share both names and numbers with enumMessageStatus. A change to either enum
    /// needs to be checked against the other.
    /// </summary>
    [DataContract(Namespace = "http://www.linkservice.example/samhandling/link/")]
    public enum enumMessageFolder
    {
        [EnumMember]
        All = 0,
        [EnumMember]
        InProcess = 1,
        [EnumMember]
        ErrorOccured = 2,
        [EnumMember]
        MessageProcessingComplete = 3
    }

    [DataContract(Namespace = "http://www.linkservice.example/samhandling/link/")]
    public enum enumMessageInfoLinkType
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        LinkToAttachment = 1,
        [EnumMember]
        LinkToMainMessage = 2
    }

    /// <summary>
    /// Values 1 to 25 mostly come in source and destination pairs, with the source on the odd
    /// number and the destination on the even one; 23 has only a source. Message-level kinds start
    /// at 100 and are kept apart from the pairs.
    /// </summary>
    [DataContract(Namespace = "http://www.linkservice.example/samhandling/link/")]
    public enum enumMessageInfoSatelliteType
    {
        /// <summary>Sender adapter - not choosed</summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>Source adapter</summary>
        [EnumMember]
        SourceAdapterInfo = 1,
        /// <summary>Destination adapter</summary>
        [EnumMember]
        DestinationAdapterInfo = 2,
        /// <summary>Source partner</summary>
        [EnumMember]
        SourcePartner = 3,
        /// <summary>Destination partner</summary>
        [EnumMember]
        DestinationPartner = 4,
        /// <summary>Source org</summary>
        [EnumMember]
        SourceOrg = 5,
        /// <summary>Destination org</summary>
        [EnumMember]
        DestinationOrg = 6,
        /// <summary>Source mime envelope</summary>
        [EnumMember]
        SourceEnvelopeMime = 7,
        /// <summary>Destination mime envelope</summary>
        [EnumMember]
        DestinationEnvelopeMime = 8,
        /// <summary>Source integration</summary>
        [EnumMember]
        SourceIntegration = 9,
        /// <summary>Destination integration</summary>
        [EnumMember]
        DestinationIntegration = 10,
        /// <summary>Source ebxml envelope</summary>
        [EnumMember]
        SourceEnvelopeEbXml = 11,
        /// <summary>Destination ebxml envelope</summary>
        [EnumMember]
        DestinationEnvelopeEbXml = 12,
        /// <summary>Source message detail</summary>
        [EnumMember]
        SourceMessageDetail = 13,
        /// <summary>Destination message detail</summary>
        [EnumMember]
        DestinationMessageDetail = 14,
        /// <summary>Source ebxml</summary>
        [EnumMember]
        SourceEbXmlInfo = 15,
        /// <summary>Destination ebxml</summary>
        [EnumMember]
        DestinationEbXmlInfo = 16,
        /// <summary>Source transport</summary>
        [EnumMember]
        SourceTransport = 17,
        /// <summary>Destination transport</summary>
        [EnumMember]
        DestinationTransport = 18,
        /// <summary>Source SMSLink Data</summary>
        [EnumMember]
        SourceSMSLink = 19,
        /// <summary>Destination SMSLink Data</summary>
        [EnumMember]
        DestinationSMSLink = 20,
        /// <summary>Source PswinCom data</summary>
        [EnumMember]
        SourcePSWinCom = 21,
        /// <summary>Destination PswinCom data</summary>
        [EnumMember]
        DestinationPSWinCom = 22,
        /// <summary>Attachment information</summary>
        [EnumMember]
        SourceAttachmentInfo = 23,
        /// <summary>EdiStor envelope</summary>
        [EnumMember]
        SourceEnvelopeEdiStor = 24,
        /// <summary>EdiStor envelope</summary>
        [EnumMember]
        DestinationEnvelopeEdiStor = 25,
        /// <summary>Message receipt</summary>
        [EnumMember]
        MessageInfoReceipt = 100,
        /// <summary>Message process</summary>
        [EnumMember]
        MessageInfoProcess = 101,
        /// <summary>Message outbox</summary>
        [EnumMember]
        MessageInfoOutbox = 102,
        /// <summary>Message Link</summary>
        [EnumMember]
        MessageInfoLink = 103,
        // Names the server, the GUI and the adapters use: each has the number of the member with
        // the same meaning. A meaning no member had gets a new number.
        Recipient_Adapter_Key = DestinationAdapterInfo,
        PartnerMessageAdapter = DestinationAdapterInfo,
        Source_Partner_Incoming = SourcePartner,
        Partner = DestinationPartner,
        Sender = SourceOrg,
        Source_Org_Incoming = SourceOrg,
        Receiver = DestinationOrg,
        Org = DestinationOrg,
        EnvelopeMime = SourceEnvelopeMime,
        SenderIntegration = SourceIntegration,
        Source_Integration_Incoming = SourceIntegration,
        Integration = DestinationIntegration,
        EnvelopeEbxml = SourceEnvelopeEbXml,
        DestinationEnvelopeEbxml = DestinationEnvelopeEbXml,
        ENVELOPE_OUT_EBXML = DestinationEnvelopeEbXml,
        MessageDetail = SourceMessageDetail,
        Classification_MessageType = SourceMessageDetail,
        LGMessageType = SourceMessageDetail,
        enumMessageDetailFromPayload = SourceMessageDetail,
        DETAIL_PAYLOAD_MESSAGE = DestinationMessageDetail,
        Ebxml = SourceEbXmlInfo,
        IncomingEbXml = SourceEbXmlInfo,
        PROCESS_OUT_EBXML = DestinationEbXmlInfo,
        PROCESS_OUT_PARTNER = DestinationTransport,
        SMSLink = DestinationSMSLink,
        AttachmentInfo = SourceAttachmentInfo,
        EnvelopeEdiStor = SourceEnvelopeEdiStor,
        ENVELOPE_OUT_EDISTOR = DestinationEnvelopeEdiStor,
        Receipt = MessageInfoReceipt,
        Receipt_Outgoing = MessageInfoReceipt,
        HPlatform_Outgoing_Outbox = MessageInfoOutbox,
    }

    /// <summary>
    /// The values are grouped by family in tens, so the envelope kinds sit together at 30 to 32. A
    /// new envelope kind would take 33 to stay inside that group.
    /// </summary>
    [DataContract(Namespace = "http://www.linkservice.example/samhandling/link/")]
    public enum enumMessageInfoType
    {
        /// <summary>Adapter</summary>
        [EnumMember]
        Adapter = 10,
        /// <summary>Partner</summary>
        [EnumMember]
        Partner = 20,
        /// <summary>Envelope.Mime</summary>
        [EnumMember]
        EnvelopeMime = 30,
        /// <summary>Envelope.ebXml</summary>
        [EnumMember]
        EnvelopeEbxml = 31,
        [EnumMember]
        EnvelopeEdiStor = 32,
        /// <summary>Message detail</summary>
        [EnumMember]
        MessageDetail = 40,
        /// <summary>Integration</summary>
        [EnumMember]
        Integration = 50,
        /// <summary>Organisation</summary>
        [EnumMember]
        Org = 60,
        /// <summary>Outbox</summary>
        [EnumMember]
        Outbox = 100,
        /// <summary>Attachment</summary>
        [EnumMember]
        Attachment = 110,
        /// <summary>Link to pointer</summary>
        [EnumMember]
        Link = 120,
        /// <summary>Ebxml</summary>
        [EnumMember]
        Ebxml = 200,
        /// <summary>Receipt</summary>
        [EnumMember]
        Receipt = 210,
        /// <summary>Transport</summary>
        [EnumMember]
        Transport = 230,
        [EnumMember]
        SMSLink = 250,
        [EnumMember]
        PSWinCom = 255
    }

    [DataContract(Namespace = "http://www.linkservice.example/samhandling/link/")]
    public enum enumMessageReceiptContext
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        SentMessage = 1,
        [EnumMember]
        ReceiptSentForReceivedMessage = 2,
        [EnumMember]
        ReceivedMessage = 3,
        [EnumMember]
        ReceiptReceivedForSentMessage = 4,
        // Names the server, the GUI and the adapters use: each has the number of the member with
        // the same meaning. A meaning no member had gets a new number.
        ReceiptSent = ReceiptSentForReceivedMessage,
        ReceiptReceived = ReceiptReceivedForSentMessage,
        [EnumMember]
        TransportLevelReceipt = 5,
    }

    [DataContract(Namespace = "http://www.linkservice.example/samhandling/link/")]
    public enum enumMessageReceiptStatus
    {
        [EnumMember]
        NotReceived = 0,
        [EnumMember]
        ReceivedPositive = 1,
        [EnumMember]
        ReceivedNegative = 2,
        // Names the server, the GUI and the adapters use: each has the number of the member with
        // the same meaning. A meaning no member had gets a new number.
        WAITING = NotReceived,
        Ok = ReceivedPositive,
        Error = ReceivedNegative,
        Failed = ReceivedNegative,
    }

    [DataContract(Namespace = "http://www.linkservice.example/samhandling/link/")]
    public enum enumMessageReceiptType
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Ebxml = 1,
        [EnumMember]
        Apprec = 2,
        [EnumMember]
        SOAPFault = 3,
        [EnumMember]
        Smslink = 4,
        [EnumMember]
        PsWinCom = 5,
        [EnumMember]
        FenrerelSMSReceipt = 6,
        // Names the server, the GUI and the adapters use: each has the number of the member with
        // the same meaning. A meaning no member had gets a new number.
        AckNegative = Ebxml,
        // ProcessSendSMS asks for the PSWinCom delivery receipt under this name.
        AppRec0501 = PsWinCom,
        ApplicationReceiptOrApprec = Apprec,
        SmsLink = Smslink,
        SMSFenrerel = FenrerelSMSReceipt,
    }

    /// <summary>
    /// The stages are numbered in steps of 10, leaving room for a stage to be inserted without
    /// renumbering.
    /// </summary>
    [DataContract(Namespace = "http://www.linkservice.example/samhandling/link/")]
    public enum enumMessageStage
    {
        /// <summary>Not processed</summary>
        [EnumMember]
        InRawMessage = 10,
        /// <summary>Middle deenvelope message</summary>
        [EnumMember]
        MiddleDeenvelopedMessage = 20,
        /// <summary>Outgoing message</summary>
        [EnumMember]
        OutEnvelopedMessage = 30,
        // Names the server, the GUI and the adapters use: each has the number of the member with
        // the same meaning. A meaning no member had gets a new number.
        Received = InRawMessage,
        MessageInput = InRawMessage,
        DeenvelopedMessage = MiddleDeenvelopedMessage,
        UnwrappedL7 = MiddleDeenvelopedMessage,
        Validated = MiddleDeenvelopedMessage,
        Transformed = MiddleDeenvelopedMessage,
        DeserializedAndSerialized = MiddleDeenvelopedMessage,
        ENVELOPED = OutEnvelopedMessage,
        Enveloped = OutEnvelopedMessage,
        Out = OutEnvelopedMessage,
        MessageEnvelope = OutEnvelopedMessage,
        OutEnvelopeInfo = OutEnvelopedMessage,
        [EnumMember]
        MessageBackup = 40,
    }

    [DataContract(Namespace = "http://www.linkservice.example/samhandling/link/")]
    public enum enumMessageStatus
    {
        /// <summary>Ukjent</summary>
        [EnumMember]
        Unknown = 0,
        /// <summary>Pågår</summary>
        [EnumMember]
        InProcess = 1,
        /// <summary>Feil</summary>
        [EnumMember]
        ErrorOccured = 2,
        /// <summary>Beskjeden er sendt</summary>
        [EnumMember]
        MessageProcessingComplete = 3,
        // Names the server, the GUI and the adapters use: each has the number of the member with
        // the same meaning. A meaning no member had gets a new number.
        Sent = MessageProcessingComplete,
        mes_unknown = Unknown,
        mes_send = InProcess,
        mes_error = ErrorOccured,
        mes_ok = MessageProcessingComplete,
    }

    /// <summary>
    /// These numbers do not line up with enumMessageStatus. For example, ErrorOccured is 4 here but
    /// 2 there, and Deleted exists only here, so a numeric cast between the two types gives the
    /// wrong status.
    /// </summary>
    [DataContract(Namespace = "http://www.linkservice.example/samhandling/link/")]
    public enum enumMessageStatusType
    {
        /// <summary>All messages</summary>
        [EnumMember]
        All = 0,
        /// <summary>All messages except deleted</summary>
        [EnumMember]
        AllExceptDeleted = 1,
        /// <summary>Messages processed OK</summary>
        [EnumMember]
        ProcessingDone = 2,
        /// <summary>Messages in process</summary>
        [EnumMember]
        Processing = 3,
        /// <summary>Message processing failed</summary>
        [EnumMember]
        ErrorOccured = 4,
        /// <summary>Messages moved to cabinet</summary>
        [EnumMember]
        Deleted = 5,
        // Names the server, the GUI and the adapters use: each has the number of the member with
        // the same meaning. A meaning no member had gets a new number.
        Undefined = All,
        Received = AllExceptDeleted,
        Processed = ProcessingDone,
        InProcess = Processing,
        Verifying = Processing,
        Deviation = ErrorOccured,
        Failed = ErrorOccured,
    }

    [DataContract(Namespace = "http://www.linkservice.example/samhandling/link/")]
    public enum enumModuleType
    {
        [EnumMember]
        PSWinCom = 1,
        [EnumMember]
        PermanentDelete = 2
    }

    [DataContract(Namespace = "http://www.linkservice.example/samhandling/link/")]
    public enum enumOcspCacheStatus
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Valid = 1,
        [EnumMember]
        Revoked = 2
    }

    [DataContract(Namespace = "http://www.linkservice.example/samhandling/link/")]
    public enum enumPartnerCreationType
    {
        /// <summary>Manual</summary>
        [EnumMember]
        Manually = 1,
        /// <summary>Incoming message</summary>
        [EnumMember]
        Incoming_message = 2,
        /// <summary>Outgoing message</summary>
        [EnumMember]
        Outgoing_message = 3,
        // Names the server, the GUI and the adapters use: each has the number of the member with
        // the same meaning. A meaning no member had gets a new number.
        Manual = Manually,
        ByAdmin = Manually,
        Automatic = Incoming_message,
        OutgoingMessage = Outgoing_message,
    }

    /// <summary>
    /// The stages are numbered in steps of 10, with gaps such as 15, 122 and 60, so a new stage can
    /// be added between existing ones without renumbering. Keep the values rising in the order the
    /// stages are described.
    /// </summary>
    [DataContract(Namespace = "http://www.linkservice.example/samhandling/link/")]
    public enum enumProcessStage
    {
        /// <summary>No processes started</summary>
        [EnumMember]
        NoProcess = 0,
        /// <summary>First see if there are any incoming messages</summary>
        [EnumMember]
        GetIncomingMessage = 10,
        /// <summary>Wait for main message to come</summary>
        [EnumMember]
        AttachmentWaitForMainMessage = 15,
        /// <summary>Pick from jukebox and select behaviour applicable to envelope type</summary>
        [EnumMember]
        GetIncomingEnvelope = 20,
        /// <summary>Find sender of message using sender address routing method</summary>
        [EnumMember]
        FindSender = 30,
        /// <summary>Remove envelope and extract message</summary>
        [EnumMember]
        DeenvelopeMessage = 40,
        /// <summary>Get external attachments from attachment handler addins</summary>
        [EnumMember]
        ResolveAndGetAttachments = 50,
        /// <summary>Send appropriate receipts for incoming message at transport level</summary>
        [EnumMember]
        SendTransportReceipts = 70,
        /// <summary>Find receivers and copy message</summary>
        [EnumMember]
        FindReceiversAndSplitMessage = 80,
        /// <summary>Store attachments in jukebox</summary>
        [EnumMember]
        SeparateOutgoingExternalAttachments = 90,
        /// <summary>Creates envelope with message content</summary>
        [EnumMember]
        EnvelopeMessage = 100,
        /// <summary>Sends 'locked' message as passed from mesasge envelopers</summary>
        [EnumMember]
        SendMessage = 110,
        /// <summary>Prepare sms link message to send</summary>
        [EnumMember]
        SendSMSLinkMessage = 120,
        /// <summary>Calls sms link client</summary>
        [EnumMember]
        SendSMS = 122,
        /// <summary>Fetch message from endpoint</summary>
        [EnumMember]
        ExternalClientFetchMessage = 130,
        /// <summary>Resend message</summary>
        [EnumMember]
        ReSendMessage = 140,
        /// <summary>Gets receipt from transport binding</summary>
        [EnumMember]
        ReceiveReceipt = 150,
        /// <summary>Sends receipt</summary>
        [EnumMember]
        SendReceipt = 160,
        // Names the server, the GUI and the adapters use: each has the number of the member with
        // the same meaning. A meaning no member had gets a new number.
        None = NoProcess,
        UNDEFINED = NoProcess,
        PreStartGetIncomingMessages = GetIncomingMessage,
        TransmissionCategoryCheck = GetIncomingMessage,
        PreGetIncomingAttachments = AttachmentWaitForMainMessage,
        MessageChecksumCheck = AttachmentWaitForMainMessage,
        GetIncomingEnvelopes = GetIncomingEnvelope,
        MessageRoutingCategoryCheck = GetIncomingEnvelope,
        AllowedMessageType = FindSender,
        Deenvelope = DeenvelopeMessage,
        VerifySender = DeenvelopeMessage,
        PreSplitMessage = ResolveAndGetAttachments,
        ProcessAttachment = ResolveAndGetAttachments,
        ResolveAttachments = ResolveAndGetAttachments,
        ResolveSubMessages = ResolveAndGetAttachments,
        NHNMultipartReceipt = SendTransportReceipts,
        ToPartner = SendTransportReceipts,
        mshTransferApproval = SendTransportReceipts,
        mshTransferRefusal = SendTransportReceipts,
        SplitMessage = FindReceiversAndSplitMessage,
        OutgoingMessageSource = SeparateOutgoingExternalAttachments,
        Routing = FindReceiversAndSplitMessage,
        ProcessRules = FindReceiversAndSplitMessage,
        Envelope = EnvelopeMessage,
        EnvelopeMessageForTransport = EnvelopeMessage,
        SendToIntegration = SendMessage,
        DeliverToDestinationIntegration = SendMessage,
        MessageEnvelopedForTransport = SendMessage,
        Sending = SendMessage,
        mshMessageSend = SendMessage,
        PreSendSMSLink = SendSMSLinkMessage,
        GenerateResponseAndFeedback = SendSMSLinkMessage,
        PreSendSMS = SendSMS,
        GenerateSmsResponseAndFeedback = SendSMS,
        RESENDNOTRANSACTIONRECEIPT = ReSendMessage,
        mshUpdateSend = ReSendMessage,
        ProcessRunning = NoProcess,
        mshQuittingNegativeMessageSend = SendReceipt,
        mshQuittingPositiveMessageSend = SendReceipt,
    }

    [DataContract(Namespace = "http://www.linkservice.example/samhandling/link/")]
    public enum enumProcessStageStatus
    {
        /// <summary>Ukjent</summary>
        [EnumMember]
        Unknown = 0,
        /// <summary>Prosess initialisert</summary>
        [EnumMember]
        NotStarted = 1,
        /// <summary>Prosessen pågår</summary>
        [EnumMember]
        InProcess = 2,
        /// <summary>Feilsituasjon</summary>
        [EnumMember]
        ErrorOccured = 3,
        /// <summary>Prosessen ferdig</summary>
        [EnumMember]
        ProcessComplete = 4,
        /// <summary>Venter på aktivitet fra eksternt punkt</summary>
        [EnumMember]
        Waiting = 5,
        // Names the server, the GUI and the adapters use: each has the number of the member with
        // the same meaning. A meaning no member had gets a new number.
        NEW = NotStarted,
        Failed = ErrorOccured,
        FAILED = ErrorOccured,
        Error = ErrorOccured,
        Errors = ErrorOccured,
        AttachmentMissing = ErrorOccured,
        Finished = ProcessComplete,
        FinishedOK = ProcessComplete,
        SUCCEEDED = ProcessComplete,
        SUCCEDED = ProcessComplete,
        LinkedWithApprec = ProcessComplete,
        PENDING = Waiting,
        [EnumMember]
        RETRY = 6,
    }

    /// <summary>
    /// Values 3 and 7 are not used, and custom protocols start at 98. Existing numbers should not
    /// be reused.
    /// </summary>
    [DataContract(Namespace = "http://www.linkservice.example/samhandling/link/")]
    public enum enumProtocolType
    {
        /// <summary>Ingen protokoll</summary>
        [EnumMember]
        NoProtocol = 0,
        /// <summary>Webservices</summary>
        [EnumMember]
        Webservices = 1,
        /// <summary>Hdd</summary>
        [EnumMember]
        Hdd = 2,
        /// <summary>Noark</summary>
        [EnumMember]
        Noark = 4,
        /// <summary>POP3</summary>
        [EnumMember]
        Pop3 = 5,
        /// <summary>SMTP</summary>
        [EnumMember]
        Smtp = 6,
        /// <summary>NoarkServer</summary>
        [EnumMember]
        NoarkServer = 8,
        /// <summary>Hspro</summary>
        [EnumMember]
        Hspro = 9,
        /// <summary>Profil</summary>
        [EnumMember]
        Profil = 10,
        /// <summary>Bupdata</summary>
        [EnumMember]
        Bupdata = 11,
        [EnumMember]
        Opus = 12,
        [EnumMember]
        EDIStor = 13,
        [EnumMember]
        OpusWs = 14,
        /// <summary>Custom EdiStor - Norwegian Tax</summary>
        [EnumMember]
        CustomEdiStor = 98,
        /// <summary>Custom</summary>
        [EnumMember]
        Custom = 99,
        // Names the server, the GUI and the adapters use: each has the number of the member with
        // the same meaning. A meaning no member had gets a new number.
        NotSet = NoProtocol,
        INVALID = NoProtocol,
        pt_NoProtocol = NoProtocol,
        WebService = Webservices,
        WEBSERVICE = Webservices,
        WebServices = Webservices,
        pt_WS = Webservices,
        External = Webservices,
        ExternalClient = Webservices,
        EsendexWS = Webservices,
        CommfidesWS = Webservices,
        PostenWS = Webservices,
        OtherIntegrationPackage = Webservices,
        HDD = Hdd,
        AdapterHdd = Hdd,
        File = Hdd,
        pt_HDD = Hdd,
        [EnumMember]
        FTP = 3,
        Ftp = EDIStor,
        NoarkExchange = Noark,
        pt_NoArk = Noark,
        POP3 = Pop3,
        pt_Pop3 = Pop3,
        SMTP = Smtp,
        pt_Smtp = Smtp,
        [EnumMember]
        IMAP = 7,
        pt_NoArkServer = NoarkServer,
        HsPro = Hspro,
        HSPro = Hspro,
        pt_HsPro = Hspro,
        pt_Profil = Profil,
        BUPData = Bupdata,
        pt_BupData = Bupdata,
        OpusDocuBizz = Opus,
        pt_Opus = Opus,
        pt_Edistor = EDIStor,
        OpusDocuBizzWs = OpusWs,
        pt_OpusWs = OpusWs,
        [EnumMember]
        HdLink = 15,
        [EnumMember]
        KS_Manual = 16,
        [EnumMember]
        SMS = 17,
        CustomB = CustomEdiStor,
        CustomA = Custom,
    }

    /// <summary>
    /// Unknown = 0 is the default, so a routing setting that was never assigned reads as Unknown.
    /// </summary>
    [DataContract(Namespace = "http://www.linkservice.example/samhandling/link/")]
    public enum enumRoutingMethod
    {
        /// <summary>Not choosed</summary>
        [EnumMember]
        Unknown = 0,
        /// <summary>Finds integration endpoints</summary>
        [EnumMember]
        FindIntegrationEndpoints = 1,
        /// <summary>Finds sender of the message</summary>
        [EnumMember]
        FindSenderOfMessage = 2,
        /// <summary>Find partner to send to</summary>
        [EnumMember]
        FindPartnerEndpoint = 3,
        // Names the server, the GUI and the adapters use: each has the number of the member with
        // the same meaning. A meaning no member had gets a new number.
        FindReceiverNode = FindIntegrationEndpoints,
        ReceiverNode = FindIntegrationEndpoints,
        Payload = FindIntegrationEndpoints,
        FindSenderNode = FindSenderOfMessage,
        SenderNode = FindSenderOfMessage,
        SenderRouting = FindSenderOfMessage,
        Postbox = FindSenderOfMessage,
        SERIAL = FindPartnerEndpoint,
    }

    [DataContract(Namespace = "http://www.linkservice.example/samhandling/link/")]
    public enum enumEbxmlIdentType
    {
        [EnumMember]
        TheirSenderPartyIds = 1,
        [EnumMember]
        OurReceiverPartyIds = 2,
        [EnumMember]
        OurSenderPartyIds = 3,
        [EnumMember]
        TheirReceiverPartyIds = 4
    }

    /// <summary>
    /// This enum has no DataContract, so it is serialized as a plain enum if it is ever sent.
    /// </summary>
    public enum enumEbXmlDirection
    {
        /// <summary>Incoming from other party</summary>
        Incoming = 1,
        /// <summary>Outgoing to other party</summary>
        Outgoing = 2
    }

    [DataContract(Namespace = "http://www.linkservice.example/samhandling/link/")]
    public enum enumEbxmlMessageType
    {
        [EnumMember]
        EnvelopeWithPayload = 1,
        [EnumMember]
        Acknowledgment = 2,
        [EnumMember]
        ErrorList = 3
    }

    /// <summary>
    /// This has the same names and numbers as enumEbxmlProcess. A member added to one without the
    /// other leaves the two out of step.
    /// </summary>
    [DataContract(Namespace = "http://www.linkservice.example/samhandling/link/")]
    public enum enumDefinedCPP
    {
        [EnumMember]
        Kith = 1,
        [EnumMember]
        Noark = 2,
        [EnumMember]
        NAVEdifact = 3,
        [EnumMember]
        MFR = 4,
        [EnumMember]
        FenreRel = 5,
        [EnumMember]
        NPR = 6
    }

    /// <summary>
    /// This mirrors enumDefinedCPP value for value.
    /// </summary>
    [DataContract(Namespace = "http://www.linkservice.example/samhandling/link/")]
    public enum enumEbxmlProcess
    {
        [EnumMember]
        Kith = 1,
        [EnumMember]
        Noark = 2,
        [EnumMember]
        NAVEdifact = 3,
        [EnumMember]
        MFR = 4,
        [EnumMember]
        FenreRel = 5,
        [EnumMember]
        NPR = 6,
        // Names the server, the GUI and the adapters use: each has the number of the member with
        // the same meaning. A meaning no member had gets a new number.
        KIT_H = Kith,
        NOARK5 = Noark,
        Fenrerel = FenreRel,
        Ehandel = NAVEdifact,
        [EnumMember]
        LINK = 8,
    }

    /// <summary>
    /// This enum has no DataContract, so the EnumMember marks on the later members do not limit
    /// which values are serialized. Under a plain enum contract every member travels as written.
    /// </summary>
    public enum enumRoutingType
    {
        /// <summary>Not choosed</summary>
        Unknown = 0,
        /// <summary>Default router</summary>
        Default = 1,
        /// <summary>Postbox router</summary>
        Postbox = 2,
        /// <summary>Sender address router</summary>
        SenderAddress = 3,
        /// <summary>CPA id</summary>
        CPAId = 4,
        /// <summary>Null router</summary>
        Null = 5,
        [EnumMember]
        DirectLink = 6,
        [EnumMember]
        PayloadImplicit = 7,
        [EnumMember]
        MessageType = 8,
        [EnumMember]
        Partner = 9,
        [EnumMember]
        AppRecOriginalMessageType = 10,
        [EnumMember]
        FenreRel = 11,
        [EnumMember]
        AppRecReturnToSender = 12,
        // Names the server, the GUI and the adapters use: each has the number of the member with
        // the same meaning. A meaning no member had gets a new number.
        StaticEndpoint = DirectLink,
    }

    [DataContract(Namespace = "http://www.linkservice.example/samhandling/link/")]
    public enum enumKeyHashAlgorithm
    {
        /// <summary>
        /// The trailing comma is allowed in C# and adds no member.
        /// </summary>
        [EnumMember]
        MITStringToKey = 1,
    }

    [DataContract(Namespace = "http://www.linkservice.example/samhandling/link/")]
    public enum enumPaddingAlgorithm
    {
        [EnumMember]
        Infodoc = 1
    }


    /// <summary>
    /// EMAIL has no explicit value, so it takes 2 because it follows SMS = 1. Inserting a member
    /// before it would silently change that number.
    /// </summary>
    public enum enumNotificationProvider
    {
        SMS = 1,
        EMAIL
    }
}
