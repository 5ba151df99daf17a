/*
 * Models a message in a processing chain whose stage data and satellite information can come from
 * a ParentMessage. Lookups for message parts and satellites search this message first and then
 * walk up the parent chain, so values missing here are taken from the nearest ancestor. Deletion
 * combines the message's own flag with MasterIsDeleted. Satellites are read from the CacheSat
 * cache, which must be set before any Sat property is read. ULMessageId and ULMessageMasterId wrap
 * the integer ids with implicit conversions to and from int.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

// ReSharper disable ConvertToLambdaExpression

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    [DataContract(Namespace = "http://www.vendor.example/samhandling/link/")]
    public class ULMessage : ULStamp, IMessageLeaf
    {
        #region MessageId

        /// <remarks/>
        [DataMember]
        public int MessageId { get; set; }

        #endregion

        #region MessageMasterId

        [DataMember]
        public int MessageMasterId { get; set; }

        #endregion

        #region IsDeleted

        /// <summary>
        /// Raw flag as set by callers; the getter below also reports deletion when MasterIsDeleted
        /// is true.
        /// </summary>
        private bool _isDeleted;

        [DataMember]
        // ReSharper disable once ConvertToAutoProperty
        public bool IsDeleted
        {
            // Example: with _isDeleted false and MasterIsDeleted true this reads as true. Setting
            // IsDeleted = false therefore cannot make a message under a deleted master read as
            // undeleted.
            get
            {
                return _isDeleted || this.MasterIsDeleted;
            }
            set
            {
                _isDeleted = value;
            }
        }

        #endregion

        #region NextProcessStageSpoken

        [DataMember]
        public enumProcessStage NextProcessStage { get; set; }

        #endregion

        #region DateNextProcessStageChanged

        [DataMember]
        public DateTime? DateNextProcessStageChanged { get; set; }

        #endregion

        #region ParentMessage

        /// <summary>
        /// Every inherited lookup below follows this link. Because it is a data member, a
        /// serialized message carries its whole ancestor chain.
        /// </summary>
        [DataMember]
        public ULMessage ParentMessage { get; set; }

        #endregion

        #region LatestMessagePartsCollection

        /// <summary>
        /// Not a data member; it is recomputed on every read by recursing through the parent chain.
        /// </summary>
        public ULMessagePartsCollection LatestMessagePartsCollection
        {
            get
            {
                ULMessagePartsCollection returnElement = null;
                // -1 lets any non-deleted part with a stage of -1 or more win when there is no
                // parent, or when the parent has no latest part.
                int maxStage = -1;
                if (this.ParentMessage != null)
                {
                    returnElement = this.ParentMessage.LatestMessagePartsCollection;
                    if (returnElement != null)
                    {
                        maxStage = returnElement.MessageStageInt;
                    }
                }
                foreach (ULMessagePartsCollection messagePartsItem in this.MessagePartsCollection)
                {
                    // The >= comparison sends ties to this message over its parent, and to later
                    // list entries over earlier ones. Example: parent latest at stage 2, own parts
                    // at stages 2, 3 and a deleted 4 gives the stage-3 part. Own parts 2 and 1
                    // give the own stage-2 part.
                    if (messagePartsItem.IsDeleted == false && messagePartsItem.MessageStageInt >= maxStage)
                    {
                        returnElement = messagePartsItem;
                        maxStage = messagePartsItem.MessageStageInt;
                    }
                }
                return returnElement;
            }
        }

        /// <summary>
        /// Returns the first non-deleted part whose stage equals the requested one exactly. Later
        /// parts at the same stage are ignored here, whereas the property above keeps the last one.
        /// </summary>
        public ULMessagePartsCollection GetMessageParts(enumMessageStage stage)
        {
            foreach (ULMessagePartsCollection messagePartsItem in this.MessagePartsCollection)
            {
                if (messagePartsItem.IsDeleted == false && messagePartsItem.MessageStageInt == (int)stage)
                {
                    return messagePartsItem;
                }
            }

            // Falls back to the nearest ancestor that has a match, and gives null once the top of
            // the chain is passed.
            return this.ParentMessage?.GetMessageParts(stage);
        }

        #endregion

        #region IsDuplicateOfMessage

        [DataMember]
        public int? IsDuplicateOfMessageId { get; set; }

        #endregion

        #region MasterIsDeleted

        [DataMember]
        public bool MasterIsDeleted { get; set; }

        #endregion

        #region MessagePartsCollection

        /// <summary>
        /// Created lazily by the getter below; it may be null until the first read.
        /// </summary>
        protected List<ULMessagePartsCollection> _messagePartsCollection;

        [DataMember]
        public List<ULMessagePartsCollection> MessagePartsCollection
        {
            get
            {
                // A null list, whether never set or assigned null through the setter, is replaced
                // by an empty list on read, so callers can enumerate it without a null check.
                if (_messagePartsCollection == null)
                {
                    _messagePartsCollection = new System.Collections.Generic.List<ULMessagePartsCollection>();
                }
                return _messagePartsCollection;
            }
            set
            {
                _messagePartsCollection = value;
            }
        }

        #endregion

        #region IsFromPartner

        [DataMember]
        public bool IsFromPartner { get; set; }

        #endregion

        #region IsAttentionNeeded

        [DataMember]
        public bool IsAttentionNeeded { get; set; }

        #endregion

        #region DateProcessingPausedUntil

        [DataMember]
        public DateTime? DateProcessingPausedUntil { get; set; }

        #endregion

        #region IsErrorOccured

        [DataMember]
        public bool IsErrorOccured { get; set; }

        #endregion

        #region Satellite

        /// <summary>
        /// A public field with no DataMember attribute, so DataContract serialization leaves it
        /// out. Every Sat property dereferences it without a null check.
        /// </summary>
        public IMessageSatelliteCache CacheSat;

        /// <summary>
        /// Henter ut satellitten ved å gå gjennom arbeidsprosessen og finne den høyeste forekomsten
        /// av den aktuelle typen satellitt
        /// </summary>
        /// <param name="satelliteType"></param>
        /// <returns>ULMessageInfoSatellite</returns>
        T GetSatellite<T>(enumMessageInfoSatelliteType satelliteType) where T : ULMessageInfoSatellite
        {
            // A match from this message's cache wins. Only on null is the parent asked,
            // recursively and through the parent's own CacheSat, so the nearest message in the
            // chain that holds that satellite type supplies it.
            T returnElement = this.CacheSat.GetSatellite<T>(satelliteType);
            if (returnElement == null)
            {
                returnElement = this.ParentMessage?.GetSatellite<T>(satelliteType);
            }
            return returnElement;
        }

        /// <summary>
        /// Each source and destination property below asks GetSatellite for one satellite type, so
        /// each one is inherited from the parent chain when missing here.
        /// </summary>
        public ULMessageInfoAdapter SatSourceAdapterInfo
        {
            get
            {
                return GetSatellite<ULMessageInfoAdapter>(enumMessageInfoSatelliteType.SourceAdapterInfo);
            }
        }

        public ULMessageInfoAdapter SatDestinationAdapterInfo
        {
            get
            {
                return GetSatellite<ULMessageInfoAdapter>(enumMessageInfoSatelliteType.DestinationAdapterInfo);
            }
        }

        public ULMessageInfoPartner SatSourcePartner
        {
            get
            {
                return GetSatellite<ULMessageInfoPartner>(enumMessageInfoSatelliteType.SourcePartner);
            }
        }

        public ULMessageInfoPartner SatDestinationPartner
        {
            get
            {
                return GetSatellite<ULMessageInfoPartner>(enumMessageInfoSatelliteType.DestinationPartner);
            }
        }

        public ULMessageInfoOrg SatSourceOrg
        {
            get
            {
                return GetSatellite<ULMessageInfoOrg>(enumMessageInfoSatelliteType.SourceOrg);
            }
        }

        public ULMessageInfoOrg SatDestinationOrg
        {
            get
            {
                return GetSatellite<ULMessageInfoOrg>(enumMessageInfoSatelliteType.DestinationOrg);
            }
        }

        public ULMessageInfoEnvelopeMime SatSourceEnvelopeMime
        {
            get
            {
                return GetSatellite<ULMessageInfoEnvelopeMime>(enumMessageInfoSatelliteType.SourceEnvelopeMime);
            }
        }

        public ULMessageInfoIntegration SatSourceIntegration
        {
            get
            {
                return this.GetSatellite<ULMessageInfoIntegration>(enumMessageInfoSatelliteType.SourceIntegration);
            }
        }

        public ULMessageInfoIntegration SatDestinationIntegration
        {
            get
            {
                return this.GetSatellite<ULMessageInfoIntegration>(enumMessageInfoSatelliteType.DestinationIntegration);
            }
        }

        public ULMessageInfoEnvelopeMime SatDestinationEnvelopeMime
        {
            get
            {
                return GetSatellite<ULMessageInfoEnvelopeMime>(enumMessageInfoSatelliteType.DestinationEnvelopeMime);
            }
        }

        public ULMessageInfoEnvelopeEbxml SatSourceEnvelopeEbXml
        {
            get
            {
                return GetSatellite<ULMessageInfoEnvelopeEbxml>(enumMessageInfoSatelliteType.SourceEnvelopeEbXml);
            }
        }

        public ULMessageInfoEnvelopeEbxml SatDestinationEnvelopeEbXml
        {
            get
            {
                return GetSatellite<ULMessageInfoEnvelopeEbxml>(enumMessageInfoSatelliteType.DestinationEnvelopeEbXml);
            }
        }

        public ULMessageInfoEnvelopeEdiStor SatSourceEnvelopeEdiStor
        {
            get
            {
                return GetSatellite<ULMessageInfoEnvelopeEdiStor>(enumMessageInfoSatelliteType.SourceEnvelopeEdiStor);
            }
        }

        public ULMessageInfoEnvelopeEdiStor SatDestinationEnvelopeEdiStor
        {
            get
            {
                return GetSatellite<ULMessageInfoEnvelopeEdiStor>(enumMessageInfoSatelliteType.DestinationEnvelopeEdiStor);
            }
        }

        public ULMessageInfoMessageDetail SatSourceMessageDetail
        {
            get
            {
                return GetSatellite<ULMessageInfoMessageDetail>(enumMessageInfoSatelliteType.SourceMessageDetail);
            }
        }

        public ULMessageInfoMessageDetail SatDestinationMessageDetail
        {
            get
            {
                return GetSatellite<ULMessageInfoMessageDetail>(enumMessageInfoSatelliteType.DestinationMessageDetail);
            }
        }

        public ULMessageInfoEbxml SatSourceEbXmlDirective
        {
            get
            {
                return GetSatellite<ULMessageInfoEbxml>(enumMessageInfoSatelliteType.SourceEbXmlInfo);
            }
        }

        public ULMessageInfoEbxml SatDestinationEbXmlDirective
        {
            get
            {
                return GetSatellite<ULMessageInfoEbxml>(enumMessageInfoSatelliteType.DestinationEbXmlInfo);
            }
        }

        public ULMessageInfoTransport SatSourceTransport
        {
            get
            {
                return GetSatellite<ULMessageInfoTransport>(enumMessageInfoSatelliteType.SourceTransport);
            }
        }

        public ULMessageInfoTransport SatDestinationTransport
        {
            get
            {
                return GetSatellite<ULMessageInfoTransport>(enumMessageInfoSatelliteType.DestinationTransport);
            }
        }

        public ULMessageInfoSMSLink SatSourceSMSLink
        {
            get
            {
                return GetSatellite<ULMessageInfoSMSLink>(enumMessageInfoSatelliteType.SourceSMSLink);
            }
        }

        public ULMessageInfoSMSLink SatDestinationSMSLink
        {
            get
            {
                return GetSatellite<ULMessageInfoSMSLink>(enumMessageInfoSatelliteType.DestinationSMSLink);
            }
        }

        public ULMessageInfoPSWinCom SatSourcePSWinCom
        {
            get
            {
                return GetSatellite<ULMessageInfoPSWinCom>(enumMessageInfoSatelliteType.SourcePSWinCom);
            }
        }

        public ULMessageInfoPSWinCom SatDestinationPSWinCom
        {
            get
            {
                return GetSatellite<ULMessageInfoPSWinCom>(enumMessageInfoSatelliteType.DestinationPSWinCom);
            }
        }

        public ULMessageInfoAttachment SatSourceAttachmentInfo
        {
            get
            {
                return GetSatellite<ULMessageInfoAttachment>(enumMessageInfoSatelliteType.SourceAttachmentInfo);
            }
        }

        public List<ULMessageInfoReceipt> SatMessageInfoReceipts
        {
            get
            {
                // Unlike the single-satellite properties, receipts come only from this message's
                // own cache and are never taken from the parent chain.
                return this.CacheSat.GetSatellites<ULMessageInfoReceipt>(enumMessageInfoSatelliteType.MessageInfoReceipt);
            }
        }

        public ULMessageInfoOutbox SatMessageInfoOutbox
        {
            get
            {
                return this.GetSatellite<ULMessageInfoOutbox>(enumMessageInfoSatelliteType.MessageInfoOutbox);
            }
        }

        #endregion
    }

    [DataContract(Namespace = "http://www.vendor.example/samhandling/link/")]
    public class ULMessageId
    {
        /// <summary>
        /// This field holds the id: MessageId exposes it, and both conversions read and write it
        /// directly.
        /// </summary>
        private int m_int;

        [DataMember]
        public int MessageId
        {
            get
            {
                return m_int;
            }
            set
            {
                m_int = value;
            }
        }

        /// <summary>
        /// Lets a ULMessageId be used wherever an int is expected.
        /// </summary>
        public static implicit operator int(ULMessageId s)
        {
            // Viktig! – Sjekker om objektet er null, og returnerer da MessageId = 0.
            if (s == null)
            {
                return 0;
            }

            return s.m_int;
        }

        /// <summary>
        /// Each conversion from int allocates a new wrapper. Two wrappers of the same id are
        /// separate objects, and == compares them by reference because no equality operator is
        /// defined here.
        /// </summary>
        public static implicit operator ULMessageId(int s)
        {
            return new ULMessageId { m_int = s };
        }

        /// <summary>
        /// Prints only the number; for example, id 42 gives "42".
        /// </summary>
        public override string ToString()
        {
            return MessageId.ToString();
        }
    }

    [DataContract(Namespace = "http://www.vendor.example/samhandling/link/")]
    public class ULMessageMasterId
    {
        private int m_int;

        [DataMember]
        public int MessageMasterId
        {
            get
            {
                return m_int;
            }
            set
            {
                m_int = value;
            }
        }

        /// <summary>
        /// Same conversions as ULMessageId, applied to the master id; a null reference gives 0.
        /// </summary>
        public static implicit operator int(ULMessageMasterId s)
        {
            // Viktig! – Sjekker om objektet er null, og returnerer da MessageMasterId = 0.
            if (s == null)
            {
                return 0;
            }

            return s.m_int;
        }

        /// <summary>
        /// Like ULMessageId, this allocates a new wrapper on each conversion.
        /// </summary>
        public static implicit operator ULMessageMasterId(int s)
        {
            return new ULMessageMasterId { m_int = s };
        }
    }
}
