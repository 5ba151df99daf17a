/*
 * Incoming ebXML envelope data. It adds their sender role, our receiver role and both party id
 * lists to the shared ebXML fields, and offers an implicit conversion from EbXmlEnvelopeIncoming.
 */
using System;
using System.Runtime.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml;
using System.Collections.ObjectModel;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    [DataContract(Name = "ULenvelopeDataEbXmlIncoming", Namespace = LinkConstants.LinkProtocolNamespace)]
    [Serializable]
    public class ULenvelopeDataEbXmlIncoming : ULenvelopeEbXml
    {
        /// <summary>
        /// Starts both party id lists empty, so a new instance never has null lists; the conversion
        /// below replaces them.
        /// </summary>
        public ULenvelopeDataEbXmlIncoming()
        {
            this.TheirSenderPartyIds = new ObservableCollection<ULident>();
            this.OurReceiverPartyIds = new ObservableCollection<ULident>();
        }

        public override enumEbXmlDirection EbXmlDirection { get { return enumEbXmlDirection.Incoming; } }

        [DataMember]
        public string TheirSenderRole { get; set; }

        [DataMember]
        public string OurReceiverRole { get; set; }

        /// <summary>
        /// Both party id lists carry DataMember, so both are included when this type is
        /// serialized.
        /// </summary>
        [DataMember]
        public ObservableCollection<ULident> TheirSenderPartyIds { get; set; }

        [DataMember]
        public ObservableCollection<ULident> OurReceiverPartyIds { get; set; }

        /// <summary>
        /// Lets an EbXmlEnvelopeIncoming be assigned directly, e.g. ULenvelopeDataEbXmlIncoming d =
        /// incoming. Populate copies the shared fields first, and a null e throws
        /// NullReferenceException there. EnvelopeId is not set and stays 0.
        /// </summary>
        public static implicit operator ULenvelopeDataEbXmlIncoming(EbXmlEnvelopeIncoming e)
        {
            ULenvelopeDataEbXmlIncoming o = new ULenvelopeDataEbXmlIncoming();
            Populate(e, o);
            o.TheirSenderRole = e.TheirSenderRole;
            o.OurReceiverRole = e.OurReceiverRole;
            o.TheirSenderPartyIds = ULident.ConvertList(e.TheirSenderPartyIds);
            o.OurReceiverPartyIds = ULident.ConvertList(e.OurReceiverPartyIds);
            return o;
        }
    }
}
