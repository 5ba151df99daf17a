/*
 * Deenveloping stage for incoming messages. A partner message from a postbox is first checked for
 * a destination org, source partner, adapter, partner agreement and partner. Its received stream
 * is then wrapped as a Wex or MIME envelope and unpacked by a deenveloper chosen from the partner
 * agreement, and the result goes to FinishProcessingDeenvelopedMessage. Messages from integrations
 * need no deenveloping and are only logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkServer.Enveloping;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkServer.ServerCore.Processes
{
    public class ProcessDeenvelopeMessage : InProcessPartBase
    {
        public ProcessDeenvelopeMessage(IMessageLeaf messageLeaf, IBusinessLayer backend, LogOutputStringBuilder.Wrapper log)
            : base(enumProcessStage.DeenvelopeMessage, messageLeaf, backend, log)
        {
        }

        /// <summary>
        /// Only logs; it neither finishes the stage nor sets a next one.
        /// </summary>
        protected override void HandleMessageFromIntegration()
        {
            log.Log.Info("Message is from an integration. No need to deenvelope.");
        }

        protected override void HandleMessageFromPostbox()
        {
            if (DestinationOrg == null || DestinationOrg.Org == null)
                throw new Exception("Message info does not contain any information about the organization receiving this message. Unable to deenvelope.");

            if (SourcePartner == null)
                throw new Exception("Message info does not contain any information about the partner who sent this message. Unable to deenvelope.");

            if (SourceAdapterInfo == null || SourceAdapterInfo.Adapter == null)
                throw new Exception("Message info does not contain any information about the adapter the message came from.");

            var partnerAgreement = SourcePartner.PartnerAgreement;
            var partner = SourcePartner.Partner;

            if (partnerAgreement == null)
                throw new Exception("Unable to get the partner agreement required to handle this message.");

            if (partner == null)
                throw new Exception("Unable to get the partner required to handle this message.");

            // The stored Received parts supply the raw stream and its creation time, which becomes
            // the received time of the envelope.
            var currentMessage = Message.GetMessageParts(enumMessageStage.Received);
            var ourMessage = GetEnvelopedMessage(currentMessage.Message, currentMessage.CreatedTime);

            // A Wex envelope is accepted as it is. Any other postbox message must carry MIME
            // envelope info, or deenveloping stops here.
            if (ourMessage.EnvelopeType == enumEnvelopeType.WexEnvelope)
                log.Log.Info("Message came from an EDI-Stor postbox. Wex enveloping is assumed.");
            else
            {
                log.Log.Info("Enforcing that a message from a postbox has MIME-enveloping.");
                if (SourceEnvelopeMime == null)
                    throw new Exception("Unable to deenvelope message. Message is not MIME-enveloped.");
            }

            log.Log.Info(string.Format("Enveloping is of type ({0}), going to deenvelope.", partnerAgreement.AgreementType));

            var deenveloper = DeenveloperFactory.Create(Message.MessageId, partnerAgreement, partner, DestinationOrg.Org, Backend, log.Log);

            var satellites = new List<ULMessageInfoSatellite>();
            DeenvelopedMessage deenvelopedMessage;

            // The deenveloper fills satellites and returns its result through the out parameter.
            // The satellites list is then saved along with that result.
            deenveloper.Deenvelope(ourMessage, satellites, out deenvelopedMessage);

            log.Log.Info(string.Format("Successfully deenveloped message."));

            // The partner id and endpoint type tell the receipt helpers which sender the payload
            // came from.
            FinishProcessingDeenvelopedMessage(deenvelopedMessage, satellites, enumEndpointType.Partner, partner.PartnerId);
        }
    }
}
