/*
 * Delivers one message to a Noark archive web service as a put-message request. SendMessage takes
 * the sender from either the source partner or the source organization, and the receiver from the
 * destination organization. It takes the conversation id and content namespace from the ebXML
 * envelope or from adapter metadata. It then wraps the XML payload read from the stream in an
 * envelope and hands it to the inherited PutMessage. A missing party or organization number stops
 * delivery with an exception before anything is sent, and no application receipts are produced.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Tools;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkServer.ComHandlers
{
    /// <summary>
    /// Both constructors pass their argument straight to NoarkBase and do nothing else.
    /// </summary>
    public class NoarkHandler : NoarkBase, IOutputHandler
    {
        public NoarkHandler(ULAdapterSatelliteNoarkExchange settings) : base(settings)
        {
        }

        public NoarkHandler(string url) : base (url)
        {
        }

        public void SendMessage(Stream messageStream, MessageLeafWrapper message, out List<ApplicationReceipt> applicationReceipts, ILog log, bool acceptInvalidSSN)
        {
            // Rewinds the stream so ReadXml below reads the payload from its start, even if an
            // earlier step left the position at the end.
            messageStream.Position = 0;
            // Always null: this handler hands back no receipts.
            applicationReceipts = null;

            log.Info(string.Format("Starting to send message id ({0}) to Noark system.", message.Message.MessageId));

            // Hent info om sender
            string senderName, senderEmail, senderOrgNr;

            // The sender comes from the partner when the message came from a partner, and
            // otherwise from the source organization; either way an organization number must be
            // found or the check below throws.
            if (message.IsFromPartner())
            {
                if (message.SourcePartner == null || message.SourcePartner.Partner == null)
                {
                    throw new Exception("Unable to deliver message to the Noark system. Information about the partner that sent the message is unavailable.");
                }

                ULpartnerBase sourcePartner = message.SourcePartner.Partner;

                senderName = sourcePartner.Name;
                senderEmail = sourcePartner.EmailAddress;
                senderOrgNr = GetOrgNr(sourcePartner.PartnerIdents);
            }
            else
            {
                if (message.SourceOrg == null || message.SourceOrg.Org == null)
                {
                    throw new Exception("Unable to deliver message to the Noark system. Information about the organization that sent the message is unavailable.");
                }

                ULorgBase sourceOrg = message.SourceOrg.Org;

                senderName = sourceOrg.Name;
                senderEmail = sourceOrg.EmailAddress;
                senderOrgNr = GetOrgNr(sourceOrg.OrgIdents);
            }

            // GetOrgNr returns null when no identifier matches, which ends up here.
            if (string.IsNullOrEmpty(senderOrgNr))
            {
                throw new Exception(string.Format("Unable to deliver message to the Noark system. The sender ({0}) has no associated organization number.", senderName));
            }

            log.Info(string.Format("Using sender information: Name ({0}), E-Mail ({1}), OrgNr ({2}).", senderName, senderEmail, senderOrgNr));

            // Hent info om mottaker
            if (message.DestinationOrg == null || message.DestinationOrg.Org == null)
            {
                throw new Exception(string.Format("Unable to deliver message to the Noark system. Information about the destination organization is unavailable."));
            }

            ULorgBase receiverOrg = message.DestinationOrg.Org;

            string receiverName = receiverOrg.Name;
            string receiverEmail = receiverOrg.EmailAddress;
            string receiverOrgNr = GetOrgNr(receiverOrg.OrgIdents);

            if (string.IsNullOrEmpty(receiverOrgNr))
            {
                throw new Exception(
                    string.Format("Unable to deliver message to the Noark system. The receiver ({0}) has no associated organization number.", receiverOrg.Name));
            }

            log.Info(string.Format("Using receiver information: Name ({0}), E-Mail ({1}), OrgNr ({2}).", receiverName, receiverEmail, receiverOrgNr));

            // Hent konversasjon
            string conversationId = null;
            string contentNamespace = null;

            // The ebXML envelope wins when present, and its Action becomes the namespace.
            // Otherwise adapter metadata supplies the id and a default namespace is used. If
            // neither exists, both values stay null and are logged and sent as null.
            if (message.SourceEnvelopeEbXml != null)
            {
                conversationId = message.SourceEnvelopeEbXml.EnvelopeEbxml.EbXmlConversationId;
                contentNamespace = message.SourceEnvelopeEbXml.EnvelopeEbxml.Action;
            }

            else if (message.SourceAdapterInfo != null && message.SourceAdapterInfo.MessageInfoAdapterMetadata != null)
            {
                conversationId = message.SourceAdapterInfo.MessageInfoAdapterMetadata.ConversationId;
                contentNamespace = "http://www.arkivverket.no/Noark4-1-WS-WD/types";

                // Messages of type NOARKAPPRECEIPT switch to the exchange types namespace instead
                // of the default one.
                if (message.SourceMessageDetail != null && message.SourceMessageDetail.MessageType == "NOARKAPPRECEIPT")
                {
                    contentNamespace = "http://www.arkivverket.no/Noark/Exchange/types";
                }
            }

            log.Info(string.Format("Using conversation id ({0})", conversationId));
            log.Info(string.Format("Using content namespace ({0})", contentNamespace));

            // The payload is the rewound stream read as XML. Sender and receiver email may be null
            // or empty, because only orgnr is checked above.
            PutMessageRequestType putMessage = new PutMessageRequestType {
                payload = StreamHelper.ReadXml(messageStream),
                envelope = new EnvelopeType {
                    conversationId = conversationId, 
                    contentNamespace = contentNamespace,
                    sender = new AddressType {
                        name = senderName,
                        email = senderEmail, 
                        orgnr = senderOrgNr
                    },
                    receiver = new AddressType {
                        name = receiverName, 
                        email = receiverEmail, 
                        orgnr = receiverOrgNr
                    }
                }
            };

            // Any failure in the service call propagates, so the success line below is logged only
            // after PutMessage returns.
            base.PutMessage(putMessage, log);

            log.Info(string.Format("Successfully sent message id ({0}) to the Noark system.", message.Message.MessageId));
        }

        /// <summary>
        /// Returns the Ident of the first identifier whose type equals ENH regardless of case, or
        /// null if none matches. Example: types ["ABC", "enh"]; ToUpper turns "enh" into "ENH", so
        /// the second Ident is returned. A list with no ENH entry returns null.
        /// </summary>
        private static string GetOrgNr(IEnumerable<ULident> ids)
        {
            foreach (ULident id in ids)
            {
                if (id.TypeId.ToUpper() == "ENH")
                {
                    return id.Ident;
                }
            }

            return null;
        }

        /// <summary>
        /// Empty: nothing is released here.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
