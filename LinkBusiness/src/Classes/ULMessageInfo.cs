/*
 * Defines the serializable data shapes that describe one message from several angles: envelope
 * variants, partner, organisation, outbox, integration, receipt, ebXML and transport settings,
 * SMS, link and access-log records, plus an editable ebXML agreement tree. Each satellite class
 * passes its optional satellite type to its base constructor. Each one overrides MessageInfoType
 * with one fixed enum value, so callers holding a base reference can switch on that value instead
 * of testing the runtime type. ULMessageInfoEbxml is the only satellite that converts to and from
 * a library type, MessageInfoEbxml. The agreement classes nest as CPA, services, actions and
 * integrations, and each setter raises a change notification only when the value actually changes.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;
using System.Data.Linq;

using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml;
using Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    /// <summary>
    /// All classes here share this contract namespace, and DataContractSerializer writes it into
    /// the XML it produces. Changing it in one place only stops data written with the other
    /// namespace from mapping onto these members. Only members marked DataMember are written, and
    /// the computed MessageInfoType getter carries no DataMember here.
    /// </summary>
    [DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
    [Serializable]
    public class ULMessageInfoEnvelopeMime : ULMessageInfoEnvelope
    {
        /// <summary>
        /// DataContractSerializer does not run constructors when it reads a DataContract type, so
        /// neither constructor runs during deserialization. They matter only for instances built in
        /// code.
        /// </summary>
        public ULMessageInfoEnvelopeMime()
            : base()
        { }
        /// <summary>
        /// The satellite type is handed to the base constructor unchanged; what happens to it is
        /// decided there.
        /// </summary>
        public ULMessageInfoEnvelopeMime(enumMessageInfoSatelliteType satelliteType)
            : base(satelliteType) { }

        /// <summary>
        /// Returns a constant, so the value depends only on the concrete class. A new satellite
        /// class needs its own override and enum value before callers that switch on this property
        /// can recognise it.
        /// </summary>
        public override enumMessageInfoType MessageInfoType
        {
            get
            {
                return enumMessageInfoType.EnvelopeMime;
            }
        }

        /// <summary>
        /// No constructor fills this, so it is null until a caller assigns it or the serializer
        /// reads it.
        /// </summary>
        [DataMember]
        public ULEnvelopeMime EnvelopeMime { get; set; }
    }

    [DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
    [Serializable]
    public class ULMessageInfoEnvelopeEbxml : ULMessageInfoEnvelope
    {
        public ULMessageInfoEnvelopeEbxml()
            : base()
        { }
        public ULMessageInfoEnvelopeEbxml(enumMessageInfoSatelliteType satelliteType)
            : base(satelliteType) { }

        /// <summary>
        /// As with the MIME variant, the enum value returned here, not the property type, is what
        /// tells callers this instance holds an ebXML envelope.
        /// </summary>
        public override enumMessageInfoType MessageInfoType
        {
            get
            {
                return enumMessageInfoType.EnvelopeEbxml;
            }
        }

        [DataMember]
        public ULenvelopeEbXml EnvelopeEbxml { get; set; }
    }

    [DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
    [Serializable]
    public class ULMessageInfoEnvelopeEdiStor : ULMessageInfoEnvelope
    {
        public ULMessageInfoEnvelopeEdiStor()
            : base()
        { }
        public ULMessageInfoEnvelopeEdiStor(enumMessageInfoSatelliteType satelliteType)
            : base(satelliteType) { }

        public override enumMessageInfoType MessageInfoType
        {
            get
            {
                return enumMessageInfoType.EnvelopeEdiStor;
            }
        }

        /// <summary>
        /// Null until assigned. Nothing here checks that the envelope held agrees with the enum
        /// value returned above.
        /// </summary>
        [DataMember]
        public ULEnvelopeEdiStor EnvelopeEdiStor { get; set; }
    }

    [DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
    [Serializable]
    public class ULMessageInfoPartner : ULMessageInfoSatellite
    {
        public ULMessageInfoPartner()
            : base()
        { }
        public ULMessageInfoPartner(enumMessageInfoSatelliteType satelliteType)
            : base(satelliteType) { }

        public override enumMessageInfoType MessageInfoType
        {
            get
            {
                return enumMessageInfoType.Partner;
            }
        }

        /// <summary>
        /// Both references start null, and the class does not require the agreement and the partner
        /// to belong together.
        /// </summary>
        [DataMember]
        public ULPartnerAgreementSatellite PartnerAgreement { get; set; }

        [DataMember]
        public ULpartnerBase Partner { get; set; }
    }

    [DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
    [Serializable]
    public class ULMessageInfoOrg : ULMessageInfoSatellite
    {
        public ULMessageInfoOrg()
            : base()
        { }
        public ULMessageInfoOrg(enumMessageInfoSatelliteType satelliteType)
            : base(satelliteType) { }

        public override enumMessageInfoType MessageInfoType
        {
            get
            {
                return enumMessageInfoType.Org;
            }
        }

        [DataMember]
        public ULorgBase Org { get; set; }
    }

    [DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
    [Serializable]
    public class ULMessageInfoOutbox : ULMessageInfoSatellite
    {
        public ULMessageInfoOutbox()
            : base()
        { }
        public ULMessageInfoOutbox(enumMessageInfoSatelliteType satelliteType)
            : base(satelliteType) { }

        public override enumMessageInfoType MessageInfoType
        {
            get
            {
                return enumMessageInfoType.Outbox;
            }
        }

        /// <summary>
        /// IntegrationId and PartnerId are plain ints, so an unset value serializes as 0 rather
        /// than being left out.
        /// </summary>
        [DataMember]
        public int IntegrationId { get; set; }

        [DataMember]
        public int PartnerId { get; set; }

        /// <summary>
        /// IsDownloaded and IsDownloadedTime are independent members, and nothing here sets the
        /// time when the flag changes. A consumer must not assume that a true flag implies a
        /// non-null time.
        /// </summary>
        [DataMember]
        public bool IsDownloaded { get; set; }

        [DataMember]
        public DateTime? IsDownloadedTime { get; set; }
    }

    [DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
    [Serializable]
    public class ULMessageInfoIntegration : ULMessageInfoSatellite
    {
        public ULMessageInfoIntegration()
            : base()
        { }
        public ULMessageInfoIntegration(enumMessageInfoSatelliteType satelliteType)
            : base(satelliteType) { }

        public override enumMessageInfoType MessageInfoType
        {
            get
            {
                return enumMessageInfoType.Integration;
            }
        }

        [DataMember]
        public ULintegrationBase Integration { get; set; }
    }

    [DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
    [Serializable]
    public class ULMessageInfoMessageDetail : ULMessageInfoSatellite
    {
        public ULMessageInfoMessageDetail()
            : base()
        { }
        public ULMessageInfoMessageDetail(enumMessageInfoSatelliteType satelliteType)
            : base(satelliteType) { }

        public override enumMessageInfoType MessageInfoType
        {
            get
            {
                return enumMessageInfoType.MessageDetail;
            }
        }

        /// <summary>
        /// Both strings may be null and are stored as given, with no format check.
        /// </summary>
        [DataMember]
        public string MessageType { get; set; }

        [DataMember]
        public string PayloadMessageId { get; set; }
    }

    /// <summary>
    /// Neither property below is marked DataMember, so DataContractSerializer writes an instance of
    /// this class with no members. The stream and the satellite travel together only as an
    /// in-memory object.
    /// </summary>
    [DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
    [Serializable]
    public class ULMessageReceipt
    {
        /// <summary>
        /// The class only holds the stream reference; nothing here opens, rewinds or disposes it.
        /// Whoever creates the stream keeps responsibility for its lifetime and position.
        /// </summary>
        public System.IO.Stream Receipt { get; set; }
        public ULMessageInfoReceipt MessageInfoReceipt { get; set; }
    }

    [DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
    [Serializable]
    public class ULMessageInfoReceipt : ULMessageInfoSatellite
    {
        public ULMessageInfoReceipt()
            : base()
        { }
        public ULMessageInfoReceipt(enumMessageInfoSatelliteType satelliteType)
            : base(satelliteType) { }

        public override enumMessageInfoType MessageInfoType
        {
            get
            {
                return enumMessageInfoType.Receipt;
            }
        }

        /// <summary>
        /// Nullable, so three states can be told apart: true, false and not stated. Code reading it
        /// must handle null, for example with GetValueOrDefault(), which yields false.
        /// </summary>
        [DataMember]
        public bool? IsReceiptRequired { get; set; }   

        [DataMember]
        public enumMessageReceiptType ReceiptType { get; set; }

        [DataMember]
        public enumMessageReceiptContext ReceiptContext { get; set; }

        [DataMember]
        public enumMessageReceiptStatus ReceiptStatus { get; set; }

        /// <summary>
        /// ReceiptMessageId is nullable while ReceiptForMessageId is not. The message a receipt
        /// refers to always has a number, 0 if never set, while the receipt's own message id may be
        /// absent.
        /// </summary>
        [DataMember]
        public int? ReceiptMessageId { get; set; }

        [DataMember]
        public int ReceiptForMessageId { get; set; }

        [DataMember]
        public string ReceiptDescription { get; set; }  
    }

    [DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
    [Serializable]
    public class ULMessageInfoAttachment : ULMessageInfoSatellite
    {
        public ULMessageInfoAttachment()
            : base()
        { }
        public ULMessageInfoAttachment(enumMessageInfoSatelliteType satelliteType)
            : base(satelliteType) { }

        public override enumMessageInfoType MessageInfoType
        {
            get
            {
                return enumMessageInfoType.Attachment;
            }
        }

        /// <summary>
        /// Info is null until assigned.
        /// </summary>
        [DataMember]
        public MessageAttachmentInfo Info { get; set; }
    }

    [DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
    [Serializable]
    public class ULMessageInfoEbxml : ULMessageInfoSatellite
    {
        public ULMessageInfoEbxml()
            : base()
        { }
        public ULMessageInfoEbxml(enumMessageInfoSatelliteType satelliteType)
            : base(satelliteType) { }
        /// <summary>
        /// Chains to the satellite-type constructor first, so the base is set up before the seven
        /// ebXML settings are copied from e. A null e throws NullReferenceException on the first
        /// read.
        /// </summary>
        public ULMessageInfoEbxml(MessageInfoEbxml e, enumMessageInfoSatelliteType satelliteType)
            : this(satelliteType)
        {
            IsSigned = e.IsSigned;
            IsEncrypted = e.IsEncrypted;
            IsDuplicateElimination = e.IsDuplicateElimination;
            IsRequestAcknowledgement = e.IsRequestAcknowledgement;
            IsRequestSignedAcknowledgement = e.IsRequestSignedAcknowledgement;
            MaxNumberRetries = e.MaxNumberRetries;
            RetryWaitTimeSeconds = e.RetryWaitTimeSeconds;
        }

        /// <summary>
        /// Implicit conversion back to the library type: builds a new MessageInfoEbxml holding the
        /// same seven values. A round trip through the constructor above and this operator keeps
        /// them; for example, MaxNumberRetries 3 and RetryWaitTimeSeconds 60 come back as 3 and 60.
        /// The satellite type and any base data are not part of the result. A null source throws
        /// NullReferenceException because e's members are read directly.
        /// </summary>
        public static implicit operator MessageInfoEbxml(ULMessageInfoEbxml e)
        {
            return new MessageInfoEbxml
            {
                IsSigned = e.IsSigned,
                IsEncrypted = e.IsEncrypted,
                IsDuplicateElimination = e.IsDuplicateElimination,
                IsRequestAcknowledgement = e.IsRequestAcknowledgement,
                IsRequestSignedAcknowledgement = e.IsRequestSignedAcknowledgement,
                MaxNumberRetries = e.MaxNumberRetries,
                RetryWaitTimeSeconds = e.RetryWaitTimeSeconds
            };
        }

        public override enumMessageInfoType MessageInfoType
        {
            get
            {
                return enumMessageInfoType.Ebxml;
            }
        }

        /// <summary>
        /// These seven members are exactly the set copied by both the constructor and the
        /// conversion. A member added here is lost in both directions unless it is added to both as
        /// well.
        /// </summary>
        [DataMember]
        public bool IsSigned { get; set; }
        [DataMember]
        public bool IsEncrypted { get; set; }
        [DataMember]
        public bool IsDuplicateElimination { get; set; }
        [DataMember]
        public bool IsRequestAcknowledgement { get; set; }
        [DataMember]
        public bool IsRequestSignedAcknowledgement { get; set; }
        /// <summary>
        /// No range check: negative or zero retry counts and waits are stored as given.
        /// </summary>
        [DataMember]
        public int MaxNumberRetries { get; set; }
        [DataMember]
        public int RetryWaitTimeSeconds { get; set; }  
    }

    [DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
    [Serializable]
    public class ULMessageInfoTransport : ULMessageInfoSatellite
    {
        public ULMessageInfoTransport()
            : base()
        { }
        public ULMessageInfoTransport(enumMessageInfoSatelliteType satelliteType)
            : base(satelliteType) { }

        public override enumMessageInfoType MessageInfoType
        {
            get
            {
                return enumMessageInfoType.Transport;
            }
        }

        /// <summary>
        /// CounterRetries sits next to MaxNumberRetries, but nothing in this class increments it or
        /// compares the two. Whatever drives retries must do both.
        /// </summary>
        [DataMember]
        public int MaxNumberRetries { get; set; }

        [DataMember]
        public int CounterRetries { get; set; }

        [DataMember]
        public int RetryWaitTimeSeconds { get; set; }

        [DataMember]
        public enumMessageReceiptType ReceiptType { get; set; }

        /// <summary>
        /// IsTransportDone and DateLastSent are independent, so any combination of the flag with a
        /// null or set date can be represented.
        /// </summary>
        [DataMember]
        public bool IsTransportDone { get; set; }

        [DataMember]
        public DateTime? DateLastSent { get; set; }
    }


    #region SMSLink
    [DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
    [Serializable]
    public class ULMessageInfoSMSLink : ULMessageInfoSatellite
    {
        /// <summary>
        /// Both constructors create an empty MessageInfoSMSLink, so an instance built in code never
        /// starts with a null SMSMessage. Deserialization skips these constructors, which is why
        /// the note on the property below matters.
        /// </summary>
        public ULMessageInfoSMSLink()
            : base()
        {
            SMSMessage = new MessageInfoSMSLink();
        }

        public ULMessageInfoSMSLink(enumMessageInfoSatelliteType satelliteType)
            : base(satelliteType)
        {
            SMSMessage = new MessageInfoSMSLink();
        }

        public override enumMessageInfoType MessageInfoType
        {
            get
            {
                return enumMessageInfoType.SMSLink;
            }
        }

        /// <summary>
        /// SMSMessage is a DataMember, so DataContractSerializer writes it with the satellite. A
        /// deserialized instance has SMSMessage null only if the member was absent from the data.
        /// </summary>
        [DataMember]
        public MessageInfoSMSLink SMSMessage { get; set; }
    }
    #endregion

    #region PSWinCom
    [DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
    [Serializable]
    public class ULMessageInfoPSWinCom : ULMessageInfoSatellite
    {
        /// <summary>
        /// Unlike the SMSLink satellite, this one fills nothing in its constructors, so every
        /// string starts null.
        /// </summary>
        public ULMessageInfoPSWinCom()
            : base()
        { }
        public ULMessageInfoPSWinCom(enumMessageInfoSatelliteType satelliteType)
            : base(satelliteType) { }

        public override enumMessageInfoType MessageInfoType
        {
            get
            {
                return enumMessageInfoType.PSWinCom;
            }
        }

        [DataMember]
        public string Sender { get; set; }

        [DataMember]
        public string Receiver { get; set; }

        [DataMember]
        public string Message { get; set; }

        /// <summary>
        /// SendTime is a non-nullable DateTime, so if never set it holds DateTime.MinValue and is
        /// serialized as such. StatusTime below is nullable and stays null until set.
        /// </summary>
        [DataMember]
        public DateTime SendTime { get; set; }

        /// <summary>
        /// Status and StatusText are separate members, and nothing keeps the text in step with the
        /// enum.
        /// </summary>
        [DataMember]
        public enumSMSStatus Status { get; set; }

        [DataMember]
        public string StatusText { get; set; }

        [DataMember]
        public DateTime? StatusTime { get; set; }

        [DataMember]
        public bool RequestReceipt { get; set; }

        [DataMember]
        public string Reference { get; set; }
    }

    #endregion

    [DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
    [Serializable]
    public class ULMessageInfoLink : ULMessageInfoSatellite
    {
        public ULMessageInfoLink()
            : base()
        { }
        public ULMessageInfoLink(enumMessageInfoSatelliteType satelliteType)
            : base(satelliteType) { }

        public override enumMessageInfoType MessageInfoType
        {
            get
            {
                return enumMessageInfoType.Link;
            }
        }

        /// <summary>
        /// LinkType holds its enum's zero value when unset. MessageId and MessagePartNumber are
        /// nullable, so a link may name a message without a part, or neither.
        /// </summary>
        [DataMember]
        public enumMessageInfoLinkType LinkType { get; set; }

        [DataMember]
        public int? MessageId { get; set; }

        [DataMember]
        public int? MessagePartNumber { get; set; }  
    }

    #region AccessLog
    /// <summary>
    /// A flat record of one access to a message, with no behaviour; every string may be null.
    /// </summary>
    [DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
    [Serializable]
    public class ULAccessLogInfo
    {
        /// <summary>
        /// Non-nullable, so an unset value serializes as DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime DateAccessed { get; set; }

        [DataMember]
        public int MessageMasterId { get; set; }

        [DataMember]
        public string WindowsUsername { get; set; }

        [DataMember]
        public string LinkUsername { get; set; }

        [DataMember]
        public string GivenReason { get; set; }

        [DataMember]
        public string MessageType { get; set; }

        [DataMember]
        public string MessageSender { get; set; }

        [DataMember]
        public string MessageReceiver { get; set; }
    }
    #endregion

    #region eBXMLCPA
    /// <summary>
    /// The agreement classes carry DataContract but not Serializable, unlike the message satellites
    /// above. Each property pairs a private field with a setter that compares first and calls
    /// NotifyPropertyChanged only on a real change, so assigning the same value twice raises at
    /// most one notification.
    /// </summary>
    [DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
    public class ULebxmlAction : Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.NotifyPropertyChangedBase
    {
        private int __actionId;
        [DataMember]
        public int ActionId
        {
            get { return __actionId; }
            // The property name is passed as a string literal. Renaming the property means
            // changing this literal too, or listeners keyed on the name stop matching.
            set
            {
                if (__actionId != value) {
                    __actionId = value;
                    this.NotifyPropertyChanged("ActionId");
                }
            }
        }

        private int __serviceId;
        [DataMember]
        public int ServiceId
        {
            get { return __serviceId; }
            set
            {
                if (__serviceId != value) {
                    __serviceId = value;
                    this.NotifyPropertyChanged("ServiceId");
                }
            }
        }

        private string __name;
        [DataMember]
        public string Name
        {
            get { return __name; }
            set
            {
                // For strings, != compares content, so assigning an equal string held in a
                // different instance raises nothing.
                if (__name != value) {
                    __name = value;
                    this.NotifyPropertyChanged("Name");
                }
            }
        }

        private string __ourSenderRole;
        [DataMember]
        public string OurSenderRole
        {
            get { return __ourSenderRole; }
            set
            {
                if (__ourSenderRole != value) {
                    __ourSenderRole = value;
                    this.NotifyPropertyChanged("OurSenderRole");
                }
            }
        }

        private string __ourReceiverRole;
        [DataMember]
        public string OurReceiverRole
        {
            get { return __ourReceiverRole; }
            set
            {
                if (__ourReceiverRole != value) {
                    __ourReceiverRole = value;
                    this.NotifyPropertyChanged("OurReceiverRole");
                }
            }
        }

        private string __theirSenderRole;
        [DataMember]
        public string TheirSenderRole
        {
            get { return __theirSenderRole; }
            set
            {
                if (__theirSenderRole != value) {
                    __theirSenderRole = value;
                    this.NotifyPropertyChanged("TheirSenderRole");
                }
            }
        }

        private string __theirReceiverRole;
        [DataMember]
        public string TheirReceiverRole
        {
            get { return __theirReceiverRole; }
            set
            {
                if (__theirReceiverRole != value) {
                    __theirReceiverRole = value;
                    this.NotifyPropertyChanged("TheirReceiverRole");
                }
            }
        }

        private int? __templateId;
        [DataMember]
        public int? TemplateId
        {
            get { return __templateId; }
            set
            {
                // The nullable comparison is lifted: null against null counts as equal and raises
                // nothing, while null against 0 counts as a change.
                if (__templateId != value) {
                    __templateId = value;
                    this.NotifyPropertyChanged("TemplateId");
                }
            }
        }

        private ULmessageType __messageType;
        [DataMember]
        public ULmessageType MessageType
        {
            get { return __messageType; }
            set
            {
                // Uses ULmessageType's own != operator, which is a reference comparison unless
                // that type overloads it. Under reference comparison, assigning a distinct object
                // with equal content still raises a change.
                if (__messageType != value) {
                    __messageType = value;
                    this.NotifyPropertyChanged("MessageType");
                }
            }
        }

        /// <summary>
        /// The initializer gives a new instance an empty collection rather than null, but only when
        /// a constructor runs. DataContractSerializer skips it, so after reading data the
        /// collection is whatever was serialized, or null if the member was absent. The setter
        /// compares references: replacing the collection raises a change, while adding or removing
        /// items raises only the collection's own CollectionChanged, not this property's
        /// notification.
        /// </summary>
        private ObservableCollection<ULintegration> __integrations = new ObservableCollection<ULintegration>();
        [DataMember]
        public ObservableCollection<ULintegration> Integrations
        {
            get { return __integrations; }
            set
            {
                if (__integrations != value) {
                    __integrations = value;
                    this.NotifyPropertyChanged("Integrations");
                }
            }
        }
    }

    /// <summary>
    /// A service sits between a CPA and its actions: CPA.Services holds services, each service's
    /// Actions holds ULebxmlAction items, and each action holds integrations. Both service and
    /// action keep a ServiceId, and nothing here keeps the two equal when an action is added to a
    /// service.
    /// </summary>
    [DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
    public class ULebxmlService : Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.NotifyPropertyChangedBase
    {
        private int __serviceId;
        [DataMember]
        public int ServiceId
        {
            get { return __serviceId; }
            set
            {
                if (__serviceId != value) {
                    __serviceId = value;
                    this.NotifyPropertyChanged("ServiceId");
                }
            }
        }

        private string __cpaId;
        [DataMember]
        public string CpaId
        {
            get { return __cpaId; }
            set
            {
                if (__cpaId != value) {
                    __cpaId = value;
                    this.NotifyPropertyChanged("CpaId");
                }
            }
        }

        private string __name;
        [DataMember]
        public string Name
        {
            get { return __name; }
            set
            {
                if (__name != value) {
                    __name = value;
                    this.NotifyPropertyChanged("Name");
                }
            }
        }

        private string __type;
        [DataMember]
        public string Type
        {
            get { return __type; }
            set
            {
                if (__type != value) {
                    __type = value;
                    this.NotifyPropertyChanged("Type");
                }
            }
        }

        private int? __templateId;
        [DataMember]
        public int? TemplateId
        {
            get { return __templateId; }
            set
            {
                if (__templateId != value) {
                    __templateId = value;
                    this.NotifyPropertyChanged("TemplateId");
                }
            }
        }

        /// <summary>
        /// Follows the same collection rules as Integrations on the action class: empty when built
        /// in code, compared by reference on replacement, with item changes reported only through
        /// CollectionChanged.
        /// </summary>
        private ObservableCollection<ULebxmlAction> __actions = new ObservableCollection<ULebxmlAction>();
        [DataMember]
        public ObservableCollection<ULebxmlAction> Actions
        {
            get { return __actions; }
            set
            {
                if (__actions != value) {
                    __actions = value;
                    this.NotifyPropertyChanged("Actions");
                }
            }
        }
    }

    /// <summary>
    /// Two feature switches that a CPA holds through its EbxmlOverride property. They use the same
    /// enumUseFeature type as DuplicateElimination on the CPA rather than a bool.
    /// </summary>
    [DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
    public class ULebxmlOverride : Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.NotifyPropertyChangedBase
    {
        private enumUseFeature __sendReceipt;
        [DataMember]
        public enumUseFeature SendReceipt
        {
            get { return __sendReceipt; }
            set
            {
                if (__sendReceipt != value) {
                    __sendReceipt = value;
                    this.NotifyPropertyChanged("SendReceipt");
                }
            }
        }

        private enumUseFeature __signReceipt;
        [DataMember]
        public enumUseFeature SignReceipt
        {
            get { return __signReceipt; }
            set
            {
                if (__signReceipt != value) {
                    __signReceipt = value;
                    this.NotifyPropertyChanged("SignReceipt");
                }
            }
        }
    }

    /// <summary>
    /// Root of the editable agreement tree. Its acknowledgement and confidentiality flags are
    /// bools, duplicate elimination is an enumUseFeature, and per-receipt settings live in a
    /// separate override object.
    /// </summary>
    [DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
    public class ULebxmlCPA : Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.NotifyPropertyChangedBase
    {
        private string __cpaId;
        [DataMember]
        public string CpaId
        {
            get { return __cpaId; }
            set
            {
                if (__cpaId != value) {
                    __cpaId = value;
                    this.NotifyPropertyChanged("CpaId");
                }
            }
        }

        private int __partnerId;
        [DataMember]
        public int PartnerId
        {
            get { return __partnerId; }
            set
            {
                if (__partnerId != value) {
                    __partnerId = value;
                    this.NotifyPropertyChanged("PartnerId");
                }
            }
        }

        /// <summary>
        /// RetryInterval and Retries are plain ints with no range check, and this class does not
        /// fix a unit for the interval.
        /// </summary>
        private int __retryInterval;
        [DataMember]
        public int RetryInterval
        {
            get { return __retryInterval; }
            set
            {
                if (__retryInterval != value) {
                    __retryInterval = value;
                    this.NotifyPropertyChanged("RetryInterval");
                }
            }
        }

        private int __retries;
        [DataMember]
        public int Retries
        {
            get { return __retries; }
            set
            {
                if (__retries != value) {
                    __retries = value;
                    this.NotifyPropertyChanged("Retries");
                }
            }
        }

        /// <summary>
        /// Both credential members are plain strings, stored and serialized as given; nothing here
        /// validates or interprets them.
        /// </summary>
        private string __publicNonRepCred;
        [DataMember]
        public string PublicNonRepCred
        {
            get { return __publicNonRepCred; }
            set
            {
                if (__publicNonRepCred != value) {
                    __publicNonRepCred = value;
                    this.NotifyPropertyChanged("PublicNonRepCred");
                }
            }
        }

        private string __publicAuthCred;
        [DataMember]
        public string PublicAuthCred
        {
            get { return __publicAuthCred; }
            set
            {
                if (__publicAuthCred != value) {
                    __publicAuthCred = value;
                    this.NotifyPropertyChanged("PublicAuthCred");
                }
            }
        }

        private int? __templateId;
        [DataMember]
        public int? TemplateId
        {
            get { return __templateId; }
            set
            {
                if (__templateId != value) {
                    __templateId = value;
                    this.NotifyPropertyChanged("TemplateId");
                }
            }
        }

        private ObservableCollection<ULebxmlService> __services = new ObservableCollection<ULebxmlService>();
        [DataMember]
        public ObservableCollection<ULebxmlService> Services
        {
            get { return __services; }
            set
            {
                if (__services != value) {
                    __services = value;
                    this.NotifyPropertyChanged("Services");
                }
            }
        }

        private bool __requestAcknowledgement;
        [DataMember]
        public bool RequestAcknowledgement
        {
            get { return __requestAcknowledgement; }
            set
            {
                if (__requestAcknowledgement != value) {
                    __requestAcknowledgement = value;
                    this.NotifyPropertyChanged("RequestAcknowledgement");
                }
            }
        }

        private bool __requestSignedAcknowledgement;
        [DataMember]
        public bool RequestSignedAcknowledgement
        {
            get { return __requestSignedAcknowledgement; }
            set
            {
                if (__requestSignedAcknowledgement != value) {
                    __requestSignedAcknowledgement = value;
                    this.NotifyPropertyChanged("RequestSignedAcknowledgement");
                }
            }
        }

        private bool __nonRepudiationRequired;
        [DataMember]
        public bool NonRepudiationRequired
        {
            get { return __nonRepudiationRequired; }
            set
            {
                if (__nonRepudiationRequired != value) {
                    __nonRepudiationRequired = value;
                    this.NotifyPropertyChanged("NonRepudiationRequired");
                }
            }
        }

        private bool __confidential;
        [DataMember]
        public bool Confidential
        {
            get { return __confidential; }
            set
            {
                if (__confidential != value) {
                    __confidential = value;
                    this.NotifyPropertyChanged("Confidential");
                }
            }
        }

        private enumUseFeature __duplicateElimination;
        [DataMember]
        public enumUseFeature DuplicateElimination
        {
            get { return __duplicateElimination; }
            set
            {
                if (__duplicateElimination != value) {
                    __duplicateElimination = value;
                    this.NotifyPropertyChanged("DuplicateElimination");
                }
            }
        }

        /// <summary>
        /// Has no initializer, so EbxmlOverride is null on a new CPA until one is assigned. Reading
        /// SendReceipt or SignReceipt through it without a null check throws
        /// NullReferenceException.
        /// </summary>
        private ULebxmlOverride __ebxmlOverride;
        [DataMember]
        public ULebxmlOverride EbxmlOverride
        {
            get { return __ebxmlOverride; }
            set
            {
                if (__ebxmlOverride != value) {
                    __ebxmlOverride = value;
                    this.NotifyPropertyChanged("EbxmlOverride");
                }
            }
        }
    }

    /// <summary>
    /// A reusable description of a service: names, type and its own list of actions.
    /// ULebxmlService, ULebxmlCPA and ULebxmlAction each carry a nullable TemplateId, but nothing
    /// in these classes resolves it against ServiceTemplateId.
    /// </summary>
    [DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
    public class ULebxmlServiceTemplate : Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.NotifyPropertyChangedBase
    {
        private int __serviceTemplateId;
        [DataMember]
        public int ServiceTemplateId
        {
            get { return __serviceTemplateId; }
            set
            {
                if (__serviceTemplateId != value) {
                    __serviceTemplateId = value;
                    this.NotifyPropertyChanged("ServiceTemplateId");
                }
            }
        }

        private string __serviceName;
        [DataMember]
        public string ServiceName
        {
            get { return __serviceName; }
            set
            {
                if (__serviceName != value) {
                    __serviceName = value;
                    this.NotifyPropertyChanged("ServiceName");
                }
            }
        }

        private string __serviceType;
        [DataMember]
        public string ServiceType
        {
            get { return __serviceType; }
            set
            {
                if (__serviceType != value) {
                    __serviceType = value;
                    this.NotifyPropertyChanged("ServiceType");
                }
            }
        }

        private string __templateName;
        [DataMember]
        public string TemplateName
        {
            get { return __templateName; }
            set
            {
                if (__templateName != value) {
                    __templateName = value;
                    this.NotifyPropertyChanged("TemplateName");
                }
            }
        }

        /// <summary>
        /// Uses the same ULebxmlAction type as a live service, and the collection holds references.
        /// If one action object is added to both a template and a service, a change made through
        /// either shows in both.
        /// </summary>
        private ObservableCollection<ULebxmlAction> __actions = new ObservableCollection<ULebxmlAction>();
        [DataMember]
        public ObservableCollection<ULebxmlAction> Actions
        {
            get { return __actions; }
            set
            {
                if (__actions != value) {
                    __actions = value;
                    this.NotifyPropertyChanged("Actions");
                }
            }
        }
    }
    #endregion
}
