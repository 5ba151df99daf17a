/*
 * Outgoing ebXML envelope data. It adds our sender role, their receiver role and both party id
 * lists to the shared ebXML fields, with an implicit conversion from EbXmlEnvelopeOutgoing.
 */
using System;
using System.Runtime.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml;
using System.Collections.ObjectModel;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    [DataContract(Name = "ULenvelopeDataEbXmlOutgoing", Namespace = LinkConstants.LinkProtocolNamespace)]
    [Serializable]
    public class ULenvelopeDataEbXmlOutgoing : ULenvelopeEbXml
    {
        /// <summary>
        /// Both party id lists start empty, so direct construction never leaves them null.
        /// </summary>
        public ULenvelopeDataEbXmlOutgoing()
        {
            this.OurSenderPartyIds = new ObservableCollection<ULident>();
            this.TheirReceiverPartyIds = new ObservableCollection<ULident>();
        }
        public override enumEbXmlDirection EbXmlDirection { get { return enumEbXmlDirection.Outgoing; } }

        [DataMember]
        public string OurSenderRole { get; set; }

        [DataMember]
        public string TheirReceiverRole { get; set; }

        [DataMember]
        public ObservableCollection<ULident> OurSenderPartyIds { get; set; }

        [DataMember]
        public ObservableCollection<ULident> TheirReceiverPartyIds { get; set; }

        /// <summary>
        /// Mirrors the incoming conversion: Populate copies the shared fields, then roles and party
        /// ids are taken from e. A null e fails in Populate with NullReferenceException, and
        /// EnvelopeId stays 0.
        /// </summary>
        public static implicit operator ULenvelopeDataEbXmlOutgoing(EbXmlEnvelopeOutgoing e)
        {
            ULenvelopeDataEbXmlOutgoing o = new ULenvelopeDataEbXmlOutgoing();
            Populate(e, o);
            o.TheirReceiverRole = e.TheirReceiverRole;
            o.OurSenderRole = e.OurSenderRole;
            o.TheirReceiverPartyIds = ULident.ConvertList(e.TheirReceiverPartyIds);
            o.OurSenderPartyIds = ULident.ConvertList(e.OurSenderPartyIds);
            return o;
        }


    }
}
